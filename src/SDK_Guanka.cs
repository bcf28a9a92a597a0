/*
 * Handles a purchase result. When the argument is exactly "true" it reports amount 2 with code
 * "008" through Umeng.GA.Pay, then applies a scene-specific reward and moves panel to y 2000.
 */
using UnityEngine;

public class SDK_Guanka : MonoBehaviour {
	public UIPanel panel;
	public UILabel num;
	
	public void OnReset(string str)
	{
		if (str != "true") {
			return;
		}
		string type =  string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				type = jo.Call<string>("getType");
			}
		}
		
		if (type == "1") {			//移动	
			Umeng.GA.Pay(2, Umeng.GA.PaySource.移动, "008", 1 , 2 );
		} else if (type == "2") {		//联通
			Umeng.GA.Pay(2, Umeng.GA.PaySource.联通, "008", 1 , 2 );
		} else if (type == "3") {		//电信
			Umeng.GA.Pay(2, Umeng.GA.PaySource.电信, "008", 1 , 2 );
		} else if (type == "4" || type == string.Empty) {//无sim卡
			Umeng.GA.Pay(2, Umeng.GA.PaySource.不知道, "008", 1 , 2 );
		}
		Player player = Player.GetInstance();
		
		// In PlayerChallenge2 the count label is set to "1", SetLotteryNum(1) runs and the award
		// branch is skipped.
		if (Application.loadedLevelName == "PlayerChallenge2") {	//主线
			num.text ="1";
			player.SetLotteryNum(1);
			panel.transform.localPosition = new Vector3(0.0f,2000.0f,0.0f);
			return;
		}
		// award values 1 to 5 are passed unchanged to SetAward2; any other value skips the call,
		// but the panel is still moved.
		if (player.award == 1) {
			player.SetAward2 (1);
		} else if (player.award == 2) {
			player.SetAward2 (2);
		} else if (player.award == 3) {
			player.SetAward2 (3);
		} else if (player.award == 4) {
			player.SetAward2 (4);
		} else if (player.award == 5) {
			player.SetAward2 (5);
		}
		panel.transform.localPosition = new Vector3(0.0f,2000.0f,0.0f);
	}
}
