using UnityEngine;

/// <summary>
/// What a computer driver sees ahead. _IsOvertaking holds the wheels while it swerves round a car in
/// its way; cars here have no bodies to meet (no physics), so none is ever in the way, the flag stays
/// false and CarAI keeps to the way points.
/// </summary>
public class CarEyes : MonoBehaviour
{
	public bool _IsOvertaking;
}
