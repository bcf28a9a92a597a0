using UnityEngine;

/// <summary>
/// The way round a track: its children, in order, are the way points, and the last one is the
/// finish line. The way is a loop, so after the last point a car heads for the first again.
/// </summary>
public class CarWayPoint : MonoBehaviour
{
	public int GetCount()
	{
		return transform.childCount;
	}

	/// <summary>
	/// The position of way point index, counted on round the loop: with 4 points, 5 is the second.
	/// </summary>
	public Vector3 GetPoint(int index)
	{
		return transform.GetChild(index % transform.childCount).position;
	}
}
