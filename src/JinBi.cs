using UnityEngine;

/// <summary>
/// The coin on a track: the player's car takes it by driving through it, with the coin sound, and
/// it adds to the race's gold (TrackManager.AddGold). A rival drives through it and takes nothing.
/// </summary>
public class JinBi : Gizmoses
{
	void OnTriggerEnter(Collider colliderInfo)
	{
		string layer = LayerMask.LayerToName(colliderInfo.gameObject.layer);

		switch(layer)
		{
		case "Player":
			OnHandlePlayerTriggerEnter();
			break;
		}
	}

	void OnHandlePlayerTriggerEnter()
	{
		TrackManager.GetInstance()._PlayerCar.GetComponent<CarAudio>().PlayGold(1);
		TrackManager.GetInstance().AddGold();
		gameObject.SetActive(false);
		Destroy(gameObject);
	}
}
