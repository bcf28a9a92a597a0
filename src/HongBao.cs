using UnityEngine;
using System.Collections.Generic;

public class HongBao : Gizmoses
{
	

	/// <summary>
	/// m_layerMapping is declared but never read in this class.
	/// </summary>
	static Dictionary<string, int> m_layerMapping;


	void OnTriggerEnter(Collider colliderInfo)
	{
		// The layer is compared by its name, so renaming the "Player" layer silently stops the
		// pickup.
		string layer = LayerMask.LayerToName(colliderInfo.gameObject.layer);

		// Handle depending on the layer collision
		switch(layer)
		{
		case "Player":
			OnHandlePlayerTriggerEnter();
			break;
		}
	}
	
	void OnHandlePlayerTriggerEnter()
	{
		// This needs TrackManager's player car to carry a CarAudio component.
		TrackManager.GetInstance()._PlayerCar.GetComponent<CarAudio>().PlayGold(1);
		
		// Destroy only takes effect at the end of the frame, so SetHB below still runs. Turning the
		// packet off at once keeps a second trigger in the same frame from counting it twice.
		gameObject.SetActive(false);
		Destroy(gameObject);
		Player.GetInstance().SetHB();
	}
}
