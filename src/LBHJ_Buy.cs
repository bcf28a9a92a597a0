/*
 * Buys whichever gift choice LB_num names. OnBuyLB picks one of KDD1 to KDD5, and each either logs
 * a Umeng event and calls the Android activity's "order" method when IsCharge is set, or passes
 * "true" to the matching SDK component. Choices 1, 3, 4 and 5 also need their LB_XZ flag, and spr
 * is shown instead when it is false; choice 2 has no such flag.
 */
using UnityEngine;

public class LBHJ_Buy : MonoBehaviour {
	public UISprite spr;
	public SDK_JiShu jishu;
	public SDK_ItemSpree item;
	public SDK_ShouChong shouchong;
	public SDK_SJ shengji;
	public SDK_xinshou xinshou;

	public void OnBuyLB()
	{
		Player _player = Player.GetInstance();
		
		// LB_Butoon sets LB_num and JHLB_Close.OnOpen resets it to 1; values outside 1 to 5 do
		// nothing.
		if(_player.LB_num == 1)
		{
			if(_player.LB_XZ_1)
			{
                // With isretard "true" the call is delayed one second through Invoke, which finds
                // KDD1 to KDD5 by name, so those names must not change.
                if (_player.isretard == "true")
                {
                    Invoke("KDD1", 1f);
                }
                else
                {
                    KDD1();
                }
			}
			else
			{
				// Scaling spr to 1 makes it visible, and nothing in this class scales it back.
				spr.transform.localScale = new Vector3(1,1,1);
			}
		}
		else if(_player.LB_num == 2)
		{
            if (_player.isretard == "true")
            {
                Invoke("KDD2", 1f);
            }
            else
            {
                KDD2();
            }
		}
		else if(_player.LB_num == 3)
		{
			if(_player.LB_XZ_3)
			{
                if (_player.isretard == "true")
                {
                    Invoke("KDD3", 1f);
                }
                else
                {
                    KDD3();
                }
			}
			else
			{
				spr.transform.localScale = new Vector3(1,1,1);
			}

		}
		else if(_player.LB_num == 4)
		{
			if(_player.LB_XZ_4)
			{
                if (_player.isretard == "true")
                {
                    Invoke("KDD4", 1f);
                }
                else
                {
                    KDD4();
                }
                    
			}
			else
			{
				spr.transform.localScale = new Vector3(1,1,1);
			}		
		}
		else if(_player.LB_num == 5)
		{
			if(_player.LB_XZ_5)
			{
                if (_player.isretard == "true")
                {
                    Invoke("KDD5", 1f);
                }
                else
                {
                    KDD5();
                }
			}
			else
			{
				spr.transform.localScale = new Vector3(1,1,1);
			}
		}
	}
	/// <summary>
	/// The using blocks dispose the Java class and activity references after the call.
	/// </summary>
	public void KDD1()
	{
		// IsCharge is read when this runs, which on the delayed path is one second after the tap.
		if(Player.GetInstance().IsCharge)
		{
			Umeng.Analytics.Event("001");
		using(AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject mo = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				mo.Call("order" , "002");
			}
		}
		}
		else
		{
			jishu.OnJiShu("true");
		}
	}
	public void KDD2()
	{
		if(Player.GetInstance().IsCharge)
		{
			Umeng.Analytics.Event("002");
		using(AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject mo = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				mo.Call("order" , "008");
			}
		}
		}
		else
		{
			item.OnItemSpree("true");
		}
	}
	public void KDD3()
	{
		if(Player.GetInstance().IsCharge)
		{
			Umeng.Analytics.Event("003");
		using(AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject mo = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				mo.Call("order" , "003");
			}
		}
		}
		else
		{
			shouchong.OnShouChong("true");
		}
	}
	public void KDD4()
	{
		if(Player.GetInstance().IsCharge)
		{
			Umeng.Analytics.Event("009");
		using(AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject mo = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				mo.Call("order" , "011");
			}
		}
		}
		else
		{
			shengji.Onsj("true");
		}
	}
	public void KDD5()
	{
		if(Player.GetInstance().IsCharge)
		{
			Umeng.Analytics.Event("010");
		using(AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject mo = jo.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				mo.Call("order" , "001");
			}
		}
		}
		else
		{
			xinshou.Onxinshou("true");
		}
	}
}
