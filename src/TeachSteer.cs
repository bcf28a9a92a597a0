/*
 * Shows x tilt times 50 in _debug and calls _teachPos.Free once that tilt passes 0.3 either way.
 */
using UnityEngine;

public class TeachSteer : MonoBehaviour
{
	public TeachPos _teachPos;

	public UILabel _debug;

	void Disable()
	{
		_teachPos.Free();
	}

	void Update()
	{
		if(enabled)
		{
			_debug.text = (Input.acceleration.x*50).ToString();
			// Free runs on every frame the tilt stays past 0.3; for example, 0.4 shows 20.
			if(Mathf.Abs (Input.acceleration.x) > 0.3f)
			{
				Disable();
			}
		}
	}

}
