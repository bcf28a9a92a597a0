using UnityEngine;

/// <summary>
/// The car's speed lines (EffectCarSpeedLine): they show while the car runs past its own top speed,
/// which only a nitrogen boost allows, and fade out when it is back under. TrackManager turns this
/// off on the rivals and hides their lines.
/// </summary>
public class CarEffects : MonoBehaviour
{
	private Car _car;
	private EffectCarSpeedLine _speedLine;
	private float _topSpeed;

	void Start()
	{
		_car = GetComponent<Car>();
		_speedLine = GetComponent<EffectCarSpeedLine>();
		// TrackManager has set the car's tuning in its Awake, before any Start.
		_topSpeed = _car._maxSpeed;
	}

	/// <summary>
	/// The lines grow with the speed over the top speed: 1.3 times it (a full boost) shows them at
	/// 0.3.
	/// </summary>
	void Update()
	{
		if (_car._currentSpeed > _topSpeed)
			_speedLine.ShowFastEffect(_car._currentSpeed, _topSpeed, _topSpeed);
		else
			_speedLine.StopFastEffect();
	}
}
