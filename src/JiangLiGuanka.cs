/*
 * Confirms a reward panel. With IsCharge set it starts an Android "order" call; otherwise it
 * grants the award through SetAward2 and moves the panel 2000 up.
 */
using UnityEngine;

public class JiangLiGuanka : MonoBehaviour {
	public UIPanel panel;

	public void OnQueDing()
	{
		Player _player = Player.GetInstance();
		if(_player.IsCharge)
		{
			if(_player.isretard == "true")
			{
				Invoke("KDD" , 1f);
			}
			else
			{
				KDD();
			}
		}
		else
		{
			
			// Only award values 1 to 5 are passed on; any other value grants nothing, but the
			// panel still moves.
			if(_player.award == 1)
			{
				_player.SetAward2(1);
			}
			else if(_player.award == 2)
			{
				_player.SetAward2(2);
			}
			else if(_player.award == 3)
			{
				_player.SetAward2(3);
			}
			else if(_player.award == 4)
			{
				_player.SetAward2(4);
			}
			else if(_player.award == 5)
			{
				_player.SetAward2(5);
			}
			panel.transform.localPosition = new Vector3(0,2000,0);
		}
	}
	public void Back()
	{
		panel.transform.localPosition = new Vector3(0,2000,0);
	}
	/// <summary>
	/// Invoke calls this by name, so renaming it breaks the delayed path.
	/// </summary>
	public void KDD()
	{
		Umeng.Analytics.Event("008");
		using(AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject mo = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				mo.Call("order" , "009");
			}
		}
	}
}
