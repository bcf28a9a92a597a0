/*
 * Runs a timed boost on a car: shows two exhaust objects, multiplies top speed and acceleration,
 * shifts the camera for the player and swaps engine sound for jet sound, and StopNo2 reverses each
 * step. Whether _leftNo2 is active is the guard, so extra starts or stops do nothing.
 */
using UnityEngine;

public class EffectNo2 : MonoBehaviour
{
    public bool _IsJetting { get; private set; }
    public GameObject _leftNo2;
    public GameObject _rightNo2;
    private Car _car;


    private void Start()
    {
        _leftNo2.SetActive(false);
        _rightNo2.SetActive(false);
        _car = GetComponent<Car>();
    }

    public void StartNo2(float time_ = 0.1f)
    {
        if (_leftNo2.activeSelf)
        {
            return;
        }

        _IsJetting = true;

        _leftNo2.SetActive(_IsJetting);
        _rightNo2.SetActive(_IsJetting);
        // StopNo2 divides by the same factors, so a top speed of 100 becomes 130 and returns to
        // 100.
        _car._maxSpeed *= 1.3f;
        _car._acceleration *= 2f;

        if (_car.gameObject.tag == "Player")
        {
            HelperTools.PushCamera();
        }

        CarAudio CA = GetComponent<CarAudio>();
        if (CA.enabled)
        {
            CA.PlayJet();
            CA.PauseEngine();
        }

        // Below 0.2, including the default 0.1, the car's _no2Time sets the duration instead.
        if (time_ < 0.2f)
        {
            Invoke("StopNo2", _car._no2Time);
        }
        else
        {
            Invoke("StopNo2", time_);
        }
    }

    public void StopNo2()
    {
        if (!_leftNo2.activeSelf)
        {
            return;
        }

        // An early stop cancels the pending one, so it cannot cut a later boost short.
        CancelInvoke("StopNo2");
        _IsJetting = false;

        _leftNo2.SetActive(_IsJetting);
        _rightNo2.SetActive(_IsJetting);
        _car._maxSpeed /= 1.3f;
        _car._acceleration /= 2f;

        if (_car.gameObject.tag == "Player")
        {
            HelperTools.PullCamera();
        }

        CarAudio CA = GetComponent<CarAudio>();
        if (CA.enabled)
        {
            CA.StopJet();
            CA.PlayEngine();
        }
    }
}
