using UnityEngine;

/// <summary>
/// Small helpers the race shares: the steering angle between two directions, tagging a car with all
/// its parts, and the follow camera's boost pull-back.
/// </summary>
public static class HelperTools
{
	/// <summary>
	/// The angle in degrees from one direction to another, plus when the second lies to the right (a
	/// turn about y), minus to the left: forward to right is 90. A direction straight up or down is
	/// 90 from forward, so getNestCar never picks the car under its own missile.
	/// </summary>
	public static float GetAngle(Vector3 from, Vector3 to)
	{
		float angle = Vector3.Angle(from, to);
		if (Vector3.Cross(from, to).y < 0)
			return -angle;
		return angle;
	}

	/// <summary>
	/// Gives the object and every object under it the tag and the named layer, so a hit on any part
	/// of a car (its body, a wheel) reads as that car.
	/// </summary>
	public static void ChangeChildTagAndLayer(GameObject obj, string tag, string layer)
	{
		obj.tag = tag;
		obj.layer = LayerMask.NameToLayer(layer);
		for (int i = 0; i < obj.transform.childCount; i++)
		{
			ChangeChildTagAndLayer(obj.transform.GetChild(i).gameObject, tag, layer);
		}
	}

	/// <summary>
	/// Lets the follow camera fall one unit further behind, and follow more loosely, while the player
	/// car boosts or drifts; PullCamera takes it back (the jet's own camera move in No2).
	/// </summary>
	public static void PushCamera()
	{
		SmoothFollow follow = Camera.main.GetComponent<SmoothFollow>();
		follow.distanceDamping = 1f;
		follow.distance = follow.distance + 1f;
	}

	public static void PullCamera()
	{
		SmoothFollow follow = Camera.main.GetComponent<SmoothFollow>();
		follow.distanceDamping = 2f;
		follow.distance = follow.distance - 1f;
	}
}
