/*
 * Starts a purchase. With IsCharge set, it calls the Android activity's order method with "012",
 * one second later when isretard is "true". Otherwise it calls OnBaoYue on the SDK_SJ component.
 */
using UnityEngine;

public class BaoYueBuy : MonoBehaviour {
	public SDK_SJ baoyue;
	
	public void BuyBaoYue() {
		Player _player = Player.GetInstance ();
		if (_player.IsCharge) {
			if(_player.isretard == "true"){
				// Invoke finds KDD2 by its name string, so renaming the method breaks the delayed
				// path.
				Invoke("KDD2", 1.0f);
			}
			else{
				KDD2();
			}
		} else {
			baoyue.OnBaoYue ("true");
		}
	}
	private void KDD2() {
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("order","012");
			}
		}
	}
}
