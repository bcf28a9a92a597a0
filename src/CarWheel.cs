using UnityEngine;

/// <summary>
/// A front wheel of a car. Its steering angle in degrees (plus is right) comes from RaceUI for the
/// player car and from CarAI for a computer driver; CarControl turns the car by it.
/// </summary>
public class CarWheel : MonoBehaviour
{
	public float _currentWheelAngle;
}
