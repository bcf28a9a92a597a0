/*
 * Deactivates the assigned object, then loads LoadingScene if the GameDataManager on date reports
 * gameData.found as false, and Garage otherwise.
 */
using UnityEngine;

public class CloseLibao : MonoBehaviour {

	public GameObject _gameobject;
	public GameObject date;
	public void SetCloseLibao()
	{
		_gameobject.SetActive(false);
		GameDataManager gamedata=date.GetComponent<GameDataManager>();
		if(!gamedata.gameData.found)
		{
			Application.LoadLevel("LoadingScene");
			print("第一次进入游戏！");
		}
		else 
		{
			Application.LoadLevel("Garage");
			print("第二次进入游戏");
		}
	}
}
