/*
 * Handles a "true" result passed to Onsj or OnBaoYue. Onsj may report a payment to Umeng
 * analytics, using a charge type read from the current Android activity. It then grants items
 * through the Player singleton, refreshes the two count labels and moves the huodong panel away.
 * OnBaoYue sets the Player's baoyue flag and time, then swaps the LQ and baoyue panels by
 * position.
 */
using UnityEngine;

public class SDK_SJ : MonoBehaviour {

	public UIPanel huodong;
	public UILabel _danqi;
	public UILabel _daodan;
	public UIPanel baoyue;
	public UIPanel LQ;

	public void Onsj (string str) {
		// Any string other than exactly "true", null included, changes nothing.
		if(str != "true"){
			return;
		}
		Player player = Player.GetInstance ();
		if(player.IsCharge){
			string tmp_ChargeType=string.Empty;
			// getType is read only when IsCharge is set. "1" to "3" pick the matching PaySource
			// member, and "4" or an empty string pick 不知道. Any other value, null included, reports
			// nothing.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				tmp_ChargeType=jo.Call<string>("getType");
			}
			if(tmp_ChargeType=="1")
			{
				Umeng.GA.Pay(0.1, Umeng.GA.PaySource.移动, "009", 1, 0.1);
			}
			else if(tmp_ChargeType=="2")
			{
				Umeng.GA.Pay(0.1, Umeng.GA.PaySource.联通, "009", 1, 0.1);
			}
			else if(tmp_ChargeType=="3")
			{
				Umeng.GA.Pay(0.1, Umeng.GA.PaySource.电信, "009", 1, 0.1);
			}
			else if(tmp_ChargeType=="4" || tmp_ChargeType==string.Empty)
			{
				Umeng.GA.Pay(0.1, Umeng.GA.PaySource.不知道, "009", 1, 0.1);
			}
		}
		player.SetItemNum (1,2);
		player.SetItemNum (2,2);
		// The labels are read back from Player after both SetItemNum calls, so they show whatever
		// counts those calls leave.
		int daodan = player._Missile;
		_daodan.text = daodan.ToString ();
		int dan = player._Nitrogen;
		_danqi.text = dan.ToString ();
		player.SetLB_XZ_4 ();
		huodong.transform.localPosition = new Vector3 (0, 22000, 0);
	}

	public void OnBaoYue(string str){
		if(str != "true"){
			return;
		}
		Player player = Player.GetInstance ();
		player.SetBaoyue (true);
		player.SetBaoyueTime ();
		// Panels here are shown and hidden by position: LQ comes to the origin while baoyue is
		// pushed to y -12000.
		LQ.transform.localPosition = Vector3.zero;
		baoyue.transform.localPosition = new Vector3 (0, -12000, 0);
	}
}
