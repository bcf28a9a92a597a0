using UnityEngine;

/// <summary>
/// A rival's start marker under the track root: where the rival stands, which car it drives
/// ("Cars/" + _carID) and that car's top speed and acceleration for the story races.
/// </summary>
public class CarAIAgent : MonoBehaviour
{
	public string _carID;
	public float _maxSpeed;
	public float _acceleration;
}
