/*
 * Handles a bundle panel. With IsCharge set, the purchase goes to the Android activity's order
 * method with "008", optionally after one second. Otherwise 10 each of items 1 and 2 are granted
 * at once. Both buying and closing set timeScale back to 1.
 */
using UnityEngine;

public class ItemDaLiBao : MonoBehaviour {
	public UIPanel panel;
	public UILabel danqi;
	public UILabel daodan;
	
	public void BuyLibao(){
		Player _player = Player.GetInstance ();
		if (_player.IsCharge) {
			if(_player.isretard == "true"){
				Invoke("KDD", 1.0f);
			}
			else{
				KDD();
			}
		} else {
			// Outside these three scenes, the socket and No2 UIs are also credited.
			// FindObjectOfType must find both components in such a scene.
			if(Application.loadedLevelName != "PlayerChallenge" && Application.loadedLevelName != "PlayerChallenge2"&& Application.loadedLevelName != "Garage"){
				FindObjectOfType<SocketUI>().AddSocket(10);
				FindObjectOfType<No2UI>().AddNo2(10);
			}
			_player.SetItemNum(1,10);
			_player.SetItemNum(2,10);
			// The labels read _Missile and _Nitrogen after SetItemNum, so they show the new
			// totals.
			daodan.text = _player._Missile.ToString();
			danqi.text = _player._Nitrogen.ToString();
			panel.transform.localPosition = new Vector3(0,-6000,0);
			Time.timeScale = 1;
		}
		
		
		
	}
	public void DaliBaoClose(){
		panel.transform.localPosition = new Vector3(0,20000,0);
		Time.timeScale = 1;
	}
	public void KDD() {
		
		// KDD logs analytics event "002" before placing the order.
		Umeng.Analytics.Event ("002");
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("order","008");
			}
		}
	}
}
