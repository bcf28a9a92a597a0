using UnityEngine;

/// <summary>
/// Shakes the camera (CameraShake) when the player car knocks into anything but a pickup. A boost
/// shake goes on instead while the car is boosting.
/// </summary>
public class EffectCarCollide : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		if (gameObject.tag != "Player" || other.GetComponent<Gizmoses>() != null)
			return;

		// Ten times the boost shake.
		Camera.main.GetComponent<CameraShake>().CollideShake(0.1f);
	}
}
