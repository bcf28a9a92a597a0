/*
 * Handles a "true" first-charge result. It may report a payment of 6 to Umeng analytics by Android
 * charge type. It then grants items and car 1002 through the Player singleton, updates the
 * car-1002 UI when that car is current, refreshes the count labels and moves huodong away.
 */
using UnityEngine;

public class SDK_ShouChong : MonoBehaviour {

	public UIPanel huodong;
	public UISprite button_lijigoumai;
	public UISprite button_xuanzeditu;
	public UILabel label_danqi;
	public UILabel label_daodan;
	public UISprite sprite_suo;

	public void OnShouChong (string str) {
		// Any other string, null included, leaves everything unchanged.
		if(str != "true"){
			return;
		}
		Player player = Player.GetInstance ();
		if(player.IsCharge){
			string tmp_ChargeType=string.Empty;
			// Types "1" to "3" select their PaySource member, and "4" or an empty string selects
			// 不知道. Anything else, including null, reports nothing.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				tmp_ChargeType=jo.Call<string>("getType");
			}
			if(tmp_ChargeType=="1")
			{
				Umeng.GA.Pay(6, Umeng.GA.PaySource.移动, "003", 1, 6);
			}
			else if(tmp_ChargeType=="2")
			{
				Umeng.GA.Pay(6, Umeng.GA.PaySource.联通, "003", 1, 6);
			}
			else if(tmp_ChargeType=="3")
			{
				Umeng.GA.Pay(6, Umeng.GA.PaySource.电信, "003", 1, 6);
			}
			else if(tmp_ChargeType=="4" || tmp_ChargeType==string.Empty)
			{
				Umeng.GA.Pay(6, Umeng.GA.PaySource.不知道, "003", 1, 6);
			}
		}
		player.SetItemNum (1,5);
		player.SetItemNum (2,5);
		player.SetLB_XZ_3 ();
		player.SetCarBool (1002);
		// The UI changes only when 1002 is already the current car. Then the lock sprite and
		// button_lijigoumai collapse to scale zero, and button_xuanzeditu is restored to scale 1.
		if(player.Id == 1002){
			sprite_suo.transform.localScale = new Vector3(0,0,0);
			button_xuanzeditu.transform.localScale = new Vector3(1,1,1);
			button_lijigoumai.transform.localScale = new Vector3(0,0,0);
		}
		// Counts are read after the grants and SetCarBool, so the labels reflect whatever those
		// calls leave in Player.
		int daodan = player._Missile;
		label_daodan.text = daodan.ToString ();
		int dan = player._Nitrogen;
		label_danqi.text = dan.ToString ();
		huodong.transform.localPosition = new Vector3 (0, 22000, 0);
	}
}
