using UnityEngine;

/// <summary>
/// Drives a car each physics step: the speed climbs by the car's acceleration up to its top speed,
/// the car turns by its front wheels' angle and goes forward. The player's wheels and drift value
/// come from RaceUI; CarAI, a computer driver, sets the wheels itself and runs the same step.
/// </summary>
[RequireComponent(typeof(CarEyes))]
public class CarControl : MonoBehaviour
{
	protected Car _car;
	protected CarWheel _wheelFL;
	protected CarWheel _wheelFR;
	protected float _rotateSpeedFactor;

	private bool _isDrift;
	private bool _sliding;

	protected void Start()
	{
		_car = GetComponent<Car>();
		_wheelFL = _car._wheelFL.GetComponent<CarWheel>();
		_wheelFR = _car._wheelFR.GetComponent<CarWheel>();
		// Degrees of turn a second for each degree of wheel: 30 degrees of wheel turn the car 30
		// degrees a second. CarAI sets 4 for its drivers.
		_rotateSpeedFactor = 1;
	}

	protected void FixedUpdate()
	{
		float wheelAngle = (_wheelFL._currentWheelAngle + _wheelFR._currentWheelAngle) / 2;
		transform.rotation = transform.rotation * Quaternion.Euler(0, wheelAngle * _rotateSpeedFactor * Time.deltaTime, 0);

		// The acceleration is what a physics step (0.02 s) adds: the 0.15 of a new car takes it from
		// rest to a top speed of 46 in about 6 s. A boost that ends lowers the top speed, and the
		// speed drops to it at once.
		_car._currentSpeed = Mathf.Clamp(_car._currentSpeed + _car._acceleration, 0, _car._maxSpeed);
		transform.position = transform.position + transform.forward * (_car._currentSpeed * Time.deltaTime);

		Drift();
	}

	/// <summary>
	/// Steering harder than 30 (the drift value RaceUI gives with the wheels) starts a drift, and
	/// letting go ends it. A drift ended early (No2UI ends it for a boost) starts again only at the
	/// next hard turn. The camera falls back for the drift, as for a boost.
	/// </summary>
	void Drift()
	{
		bool sliding = Mathf.Abs(_car._driftValue) > 30;
		if (sliding == _sliding)
			return;
		_sliding = sliding;
		if (sliding == _isDrift)
			return;

		SetDirft(sliding);
		if (sliding)
			HelperTools.PushCamera();
		else
			HelperTools.PullCamera();
	}

	public bool IsDrift()
	{
		return _isDrift;
	}

	/// <summary>
	/// Starts or ends the drift, its back lights and its tyre sound (a rival's sound is off). The
	/// camera is left to the caller.
	/// </summary>
	public void SetDirft(bool value)
	{
		_isDrift = value;
		EffectBackLight backLight = GetComponent<EffectBackLight>();
		if (value)
			backLight.TurnOn();
		else
			backLight.TurnOff();
		CarAudio carAudio = GetComponent<CarAudio>();
		if (!carAudio.enabled)
			return;
		if (value)
			carAudio.PlayDrift();
		else
			carAudio.StopDrift();
	}

	/// <summary>
	/// Past the finish line the player's car drives on by itself: a computer driver takes the
	/// wheels and follows the way points, and this control stops.
	/// </summary>
	public void ChangeToAI()
	{
		enabled = false;
		gameObject.AddComponent<CarAI>();
	}
}
