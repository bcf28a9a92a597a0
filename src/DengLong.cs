/*
 * Player-layer colliders entering this trigger play a gold sound, destroy this object, move the
 * mianfei panel to its local origin and pause the game.
 */
using UnityEngine;
using System.Collections.Generic;

public class DengLong : Gizmoses
{
	/// <summary>
	/// 免费红包UI
	/// </summary>
	public UIPanel mianfei;

	void OnTriggerEnter(Collider colliderInfo)
	{
		string layer = LayerMask.LayerToName(colliderInfo.gameObject.layer);
		switch (layer)
		{
		case "Player":
			OnHandlePlayerTriggerEnter();
			break;
		default:
			break;
		}
	}

	private void OnHandlePlayerTriggerEnter()
	{
		TrackManager.GetInstance()._PlayerCar.GetComponent<CarAudio>().PlayGold(1f);
		Destroy(this.gameObject);
		
		mianfei.transform.localPosition=new Vector3(0,0,0);
		// A zero time scale freezes time-based updates.
		Time.timeScale=0;
	}


	private static  Dictionary<string,int> m_layerMapping;
}
