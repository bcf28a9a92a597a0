using UnityEngine;

/// <summary>
/// The car's knocks, as the host plays them (OnTriggerEnter): another car sounds the car crash,
/// anything else but a pickup is a barricade, sounded and, for the player car, counted for
/// Rule_Barricade.
/// </summary>
public class CarCollide : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<Gizmoses>() != null)
			return;

		CarAudio carAudio = GetComponent<CarAudio>();
		if (other.GetComponentInParent<Car>() != null)
		{
			if (carAudio.enabled)
				carAudio.PlayCarCollide();
			return;
		}

		if (gameObject.tag == "Player")
			RaceCount.GetInstance().BarricadeCount++;
		if (carAudio.enabled)
			carAudio.PlayBarricadeCollide();
	}
}
