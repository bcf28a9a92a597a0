using UnityEngine;

/// <summary>
/// Keeps a car's place on the track's way (CarWayPoint): _destination is the next way point ahead,
/// which CarAI steers for, and the progress tells RaceCount who leads and who has finished.
/// </summary>
public class CarPathRecord : MonoBehaviour
{
	public Vector3 _destination;

	private CarWayPoint _wayPoint;
	private int _passed;
	private Vector3 _from;
	private float _length;

	void Start()
	{
		_wayPoint = FindObjectOfType<CarWayPoint>();
		_from = transform.position;
		_destination = _wayPoint.GetPoint(0);
	}

	/// <summary>
	/// A way point is passed once the car is beyond the line through it square to the stretch that
	/// leads there, whether or not the car came close; then the next one becomes the destination.
	/// </summary>
	void FixedUpdate()
	{
		if (Vector3.Dot(_destination - transform.position, _destination - _from) > 0)
			return;

		_passed++;
		_from = _destination;
		_destination = _wayPoint.GetPoint(_passed);
		_length += Vector3.Distance(_from, _destination);
	}

	/// <summary>
	/// How far along the way the car is: the length of the way from the first point to the
	/// destination, less what is left to it. Before the first point it is minus the distance there.
	/// </summary>
	public float GetProgress()
	{
		return _length - Vector3.Distance(transform.position, _destination);
	}

	/// <summary>
	/// True once the car has passed the last way point, the finish line.
	/// </summary>
	public bool IsFinished()
	{
		return _passed >= _wayPoint.GetCount();
	}
}
