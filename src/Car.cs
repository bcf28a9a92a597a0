/*
 * Holds each car's tuning values and race state, which the car's other components read and update.
 * The RequireComponent list makes Unity add the audio, control, collision, effect and Rigidbody
 * components whenever Car is added to an object.
 */
using UnityEngine;

[RequireComponent(typeof(EffectCarSpeedLine))]
[RequireComponent(typeof(EffectCarCollide))]
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CarEffects))]
[RequireComponent(typeof(CarAudio))]
[RequireComponent(typeof(CarCollide))]
[RequireComponent(typeof(CarControl))]
public class Car : MonoBehaviour
{
    public float _maxSpeed;
    public float _currentSpeed;
    public float _acceleration;
    public float _no2Time;
    public float _missleTime;

    public GameObject _wheelFL;
    public GameObject _wheelFR;
    public GameObject _wheelBL;
    public GameObject _wheelBR;

    public float _steerFeedback;

    public Transform _gpsFront;
    public Transform _gpsBack;

    public bool _isCrashed;

    public float _driftValue = 0;

    public string _driverName;
    public string _carName;
}
