/*
 * Grants an item bundle when a purchase result is exactly "true". The Umeng.GA.Pay report (amount
 * 10, code "002") runs only while Player.IsCharge is set. The item grants, label refresh and panel
 * moves run either way.
 */
using UnityEngine;

public class SDK_ItemSpree : MonoBehaviour {
	public UIPanel panel;
	public UIPanel huodong;
	public UILabel danqi;
	public UILabel daodan;
	
	public void OnItemSpree(string str)
	{
		if (str != "true") {
			return;
		}
		if (Player.GetInstance().IsCharge) {
			string type =  string.Empty;
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
					type = jo.Call<string>("getType");
				}
			}
			
			if (type == "1") {			//移动	
				Umeng.GA.Pay(10, Umeng.GA.PaySource.移动, "002", 1 , 10 );
			} else if (type == "2") {		//联通
				Umeng.GA.Pay(10, Umeng.GA.PaySource.联通, "002", 1 , 10 );
			} else if (type == "3") {		//电信
				Umeng.GA.Pay(10, Umeng.GA.PaySource.电信, "002", 1 , 10 );
			} else if (type == "4" || type == string.Empty) {//无sim卡
				Umeng.GA.Pay(10, Umeng.GA.PaySource.不知道, "002", 1 , 10 );
			}
		}
		
		Player player = Player.GetInstance();
		

		// Outside these three scenes a SocketUI and a No2UI must exist, since FindObjectOfType
		// returns null when none is found and the call on it would throw.
		if(Application.loadedLevelName != "PlayerChallenge" && Application.loadedLevelName != "Garage" && Application.loadedLevelName != "PlayerChallenge2"){
			Object.FindObjectOfType<SocketUI>().AddSocket(10);
			Object.FindObjectOfType<No2UI>().AddNo2(10);
		}
		player.SetItemNum (1,10);
		player.SetItemNum (2,10);
		int num1 = player._Missile;
		daodan.text = num1.ToString ();
		int num2 = player._Nitrogen;
		danqi.text = num2.ToString ();

		panel.transform.localPosition = new Vector3(0.0f,20000.0f,0.0f);
		if (Application.loadedLevelName == "Garage") {//garage
			huodong.transform.localPosition = new Vector3(0.0f,22000.0f,0.0f);
		}
		// Sets time back to normal speed, whatever it was before.
		Time.timeScale = 1;
	}
}
