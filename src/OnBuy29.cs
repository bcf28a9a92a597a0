/*
 * With Player.IsCharge set, logs Umeng event 001 and calls the Android activity's order with 002;
 * otherwise grants the pack directly through Libao29.
 */
using UnityEngine;

public class OnBuy29 : MonoBehaviour {
	public Libao29 libao29;
	public void OnBuy()
	{
		Player _player = Player.GetInstance();
		if(_player.IsCharge)
		{
			Umeng.Analytics.Event("001");
			using(AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order","002");
				}
			}
		}
		else
		{
			libao29.OnJiShu("true");  
          
		}
    }
}
