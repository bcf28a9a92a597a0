/*
 * Places order "003" from a button, one second later when the player's isretard is "true". KDD
 * also logs a Umeng analytics event.
 */
using UnityEngine;

public class OnOneFenQian : MonoBehaviour {

	public UIPanel panel_shouchong;

	public void OnBuyOnefenqian()
	{
		Player p = Player.GetInstance();
		if(p.isretard=="true")
		{
			// Invoke looks up KDD by its name, so renaming the method breaks the delayed path.
			Invoke("KDD",1);
		}else
		{
			KDD();
		}

	}

	public void OnClose()
	{
		panel_shouchong.transform.localPosition = new Vector3(0,14000,0);
	}
	public void KDD()
	{
		// The event is logged before the order call, so it is counted even if the Java side fails.
		Umeng.Analytics.Event("003");
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				jo.Call("order","003");
			}
		}
	}
}
