/*
 * Two pack purchase handlers that either start an Android order call or grant the pack at once,
 * depending on IsCharge. With IsCharge true, KDD1 or KDD2 records an analytics event and calls the
 * activity's order method; when isretard is exactly the string "true", that call is delayed one
 * second. With IsCharge false, items are granted, the labels are refreshed from the player's
 * counts and the pack's widgets are moved out or scaled to zero.
 */
using UnityEngine;

public class BuyLiBao : MonoBehaviour 
{
	public UIPanel _XinShouLiBao;
	public UIPanel _JiShuLiBao;

	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;
	public UISprite _Xinshoulibao;
	public UISprite _JiShuLibao;

	public UILabel _danqi;
	public UILabel _daodan;

	public void OnBuyJishuLiBao()
	{
		Player player = Player.GetInstance();
		if(player.IsCharge)
		{
			if(player.isretard == "true")
			{
				// Invoke finds KDD1 by its name string, so renaming the method breaks the delayed
				// path, and the one second is counted in scaled time.
				Invoke("KDD1",1f);
			}
			else
			{
				KDD1();
			}
		}
		else
		{
			player.SetItemNum(1,12);
			player.SetItemNum(2,12);
			// The labels are read after SetItemNum, so they show the counts after the grant.
			_daodan.text = player._Missile.ToString();
			_danqi.text = player._Nitrogen.ToString();
			player.SetCarBool(1004);
			// Car 1004 is unlocked in every case, but the lock and select widgets change only when
			// player.Id is 1004.
			if(player.Id == 1004)
			{
				_suo.transform.localScale = new Vector3(0,0,0);
				_xuanzeditu.transform.localScale = new Vector3(1,1,1);
				_lijigoumai.transform.localScale = new Vector3(0,0,0);
			}
			_JiShuLibao.transform.localScale = new Vector3(0,0,0);
			_JiShuLiBao.transform.localPosition = new Vector3(0,8000,0);
		}
	}

	public void OnBuyXinshouLiBao()
	{
		Player player = Player.GetInstance();
		if(player.IsCharge)
		{
			if(player.isretard == "true")
			{
				Invoke("KDD2",1f);
			}
			else
			{
				KDD2();
			}
		}
		else
		{
			print ("购买新手大礼包回调");
			player.SetItemNum(1,1);
			player.SetItemNum(2,1);
			_daodan.text = player._Missile.ToString();
			_danqi.text = player._Nitrogen.ToString();
			if(player._Newbie_buy)
			{
				player.SetNumber(3);
			}
			else
			{
				player.SetNumber(1);
			}
			player.SetLibao(1);
			_xuanzeditu.transform.localScale = new Vector3(1,1,1);
			_lijigoumai.transform.localScale = new Vector3(0,0,0);
			player.Set_NovicePackage();
			_Xinshoulibao.transform.localScale = new Vector3(0,0,0);
			_XinShouLiBao.transform.localPosition = new Vector3(0,6000,0);
		}
	}

	public void KDD1()
	{
		Umeng.Analytics.Event("001");
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("order","002");
			}
		}
	}

	public void KDD2()
	{
		Umeng.Analytics.Event("010");
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("order","001");
			}
		}
	}
}
