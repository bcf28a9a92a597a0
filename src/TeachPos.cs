using UnityEngine;

/// <summary>
/// A lesson of tutorial track "1000" (its hint and finger). TeachFinger stops time while it shows;
/// Free() takes the lesson off the screen and lets the race run on.
/// </summary>
public class TeachPos : MonoBehaviour
{
	public void Free()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
}
