/*
 * Five handlers select one gift choice. Each first resets all buttons and icons to their
 * unselected sprites, then highlights its own, sets the shared Bj_1 background, and stores its
 * number in Player.LB_num for LBHJ_Buy.
 */
using UnityEngine;

public class LB_Butoon : MonoBehaviour {

	public UIButton Lb_1;
	public UIButton Lb_2;
	public UIButton Lb_3;
	public UIButton Lb_4;
	public UIButton Lb_5;
	public UISprite Tp_1;
	public UISprite Tp_2;
	public UISprite Tp_3;
	public UISprite Tp_4;
	public UISprite Tp_5;
	public UISprite Bj_1;

	public void OnButton_1()
	{
		// The reset must run first, or it would overwrite the highlight set just after.
		QingKong();
		Lb_1.normalSprite = "A-30 (18)";
		Tp_1.spriteName = "A-30 (14)";
		Bj_1.spriteName = "libao_29";
		Player.GetInstance().LB_num = 1;
		Player _player = Player.GetInstance();
		// When isshow is "false", the "_1" variant replaces the background set above; any other
		// value keeps the plain one.
		if(_player.isshow == "false")
		{
			Bj_1.spriteName = "libao_29_1";
		}
	}

	public void OnButton_2()
	{
		QingKong();
		Lb_2.normalSprite = "A-30 (18)";
		Tp_2.spriteName = "A-30 (17)";
		Bj_1.spriteName = "libao_10";
		Player.GetInstance().LB_num = 2;
		Player _player = Player.GetInstance();
		if(_player.isshow == "false")
		{
			Bj_1.spriteName = "libao_10_1";
		}
	}

	public void OnButton_3()
	{
		QingKong();
		Lb_3.normalSprite = "A-30 (18)";
		Tp_3.spriteName = "A-30 (1)";
		Bj_1.spriteName = "libao_6";
		Player.GetInstance().LB_num = 3;
		Player _player = Player.GetInstance();
		if(_player.isshow == "false")
		{
			Bj_1.spriteName = "libao_6_1";
		}
	}

	public void OnButton_4()
	{
		QingKong();
		Lb_4.normalSprite = "A-30 (18)";
		Tp_4.spriteName = "A-30 (3)";
		Bj_1.spriteName = "libao_0.1";
		Player.GetInstance().LB_num = 4;
		Player _player = Player.GetInstance();
		if(_player.isshow == "false")
		{
			Bj_1.spriteName = "libao_0.1_1";
		}
	}

	public void OnButton_5()
	{
		QingKong();
		Lb_5.normalSprite = "A-30 (18)";
		Tp_5.spriteName = "A-30 (5)";
		Bj_1.spriteName = "libao_0.01";
		Player.GetInstance().LB_num = 5;
		Player _player = Player.GetInstance();
		if(_player.isshow == "false")
		{
			Bj_1.spriteName = "libao_0.01_1";
		}
	}

	/// <summary>
	/// Unselected icons, which the handlers swap for selected ones; for example, Tp_1 goes from
	/// "A-30 (13)" to "A-30 (14)".
	/// </summary>
	private void QingKong()
	{
		Lb_1.normalSprite = "A-30 (12)";
		Lb_2.normalSprite = "A-30 (12)";
		Lb_3.normalSprite = "A-30 (12)";
		Lb_4.normalSprite = "A-30 (12)";
		Lb_5.normalSprite = "A-30 (12)";
		Tp_1.spriteName = "A-30 (13)";
		Tp_2.spriteName = "A-30 (16)";
		Tp_3.spriteName = "A-30 (19)";
		Tp_4.spriteName = "A-30 (2)";
		Tp_5.spriteName = "A-30 (4)";
	}
}
