/*
 * Handles a recharge popup: OnBack moves the panel to y = -2000, and Ontanchuang, at once or after
 * one second when isretard is "true", logs a Umeng event and calls order on the Android activity.
 */
using UnityEngine;

public class Chongzhi : MonoBehaviour 
{
	public UIPanel tanchuang;
	public void OnBack()
	{
		tanchuang.transform.localPosition=new Vector3(0,-2000,0);
	}

	public void Ontanchuang()
	{
		Player player = Player.GetInstance();
		if(player.isretard=="true")
		{
		Invoke("KDD",1f);
		}
		else
		{
		KDD();
		}
}

	public void KDD()
	{
		Umeng.Analytics.Event("011");
		 using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
				jo.Call("order","010");
				}
				
			}
	}
	
}
