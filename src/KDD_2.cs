/*
 * Loads Garage and grants items. Time.timeScale is global, so setting it to 1 ends any pause.
 */
using UnityEngine;

public class KDD_2 : MonoBehaviour {

	public void OnBuy()
	{
		Application.LoadLevel("Garage");
		Player.GetInstance().SetXinShouJiaoCheng();
		Player.GetInstance()._Music.Play();
		Player.GetInstance().XinShouOK();
		Player.GetInstance().SetItemNum(1 , 5);
		Player.GetInstance().SetItemNum(2 , 5);
		Time.timeScale = 1;
	}
}
