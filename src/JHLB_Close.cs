/*
 * Opens and closes a gift panel. Opening clears meizi2, resets LB_num to 1 with the first fufei
 * button highlighted, and restores the icons, so the panel starts on the first choice that
 * LBHJ_Buy.OnBuyLB reads.
 */
using UnityEngine;

public class JHLB_Close : MonoBehaviour {

	public UIPanel panel;
	public UIPanel panel2;
	public UIButton button_huodong;
	public UIButton buy2;
	public UISprite Number;
	public UISprite sprite;
	public UISprite jiSuDaLiBao;
	public UIButton[] fufei;
	public UISprite[] fufei2;




	public void OnClose()
	{
		// Closing only moves the panel 22000 units up and changes no Player state.
		panel.transform.localPosition = new Vector3(0,22000,0);
	}
	public void OnOpen()
	{
		Player _player = Player.GetInstance();

		Number.transform.localScale = new Vector3(0,0,0);
		_player.meizi2 = false;

		if(_player.isBuy == "1")
		{
			button_huodong.normalSprite = "libao_goumai";
			buy2.normalSprite =  "libao_goumai";
            
		}
		else if(_player.isBuy == "0")
		{
			button_huodong.normalSprite = "lingquanniuAYX";
			buy2.normalSprite = "lingquanniuAYX";
		}
		else
		{
			button_huodong.normalSprite = "lijiqianggou";
			buy2.normalSprite = "lijiqianggou";
		}


		_player.LB_num = 1;
		// The first button gets the highlighted sprite to match LB_num = 1, and the rest get the
		// plain one.
		for(int i=0;i<fufei.Length;i++)
		{
			if(i==0)
			{
				fufei[0].normalSprite = "A-30 (18)";
			}
			else
			{
				fufei[i].normalSprite = "A-30 (12)";
			}
		}
		QingKong();
		Player _player2 = Player.GetInstance();
		if(_player2.isshow == "false")
		{
			sprite.spriteName = "libao_29_1";
		}
		if(_player2.isshow == "true")
		{
			jiSuDaLiBao.spriteName = "libao_29";
		}
		else if(_player2.isshow == "false")
		{
			jiSuDaLiBao.spriteName = "libao_29_1";
		}
		panel.transform.localPosition = new Vector3(0,0,0);
		if(_player.Iskey == "true")
		{
			panel2.transform.localPosition = new Vector3(0 , 0 , 0);
		}
		else
		{
			panel2.transform.localPosition = new Vector3(0 , 6000 , 0);
		}
	}

	/// <summary>
	/// This needs at least five fufei2 entries. The first icon gets "A-30 (14)", the sprite
	/// LB_Butoon gives it when the first choice is picked.
	/// </summary>
	private void QingKong()
	{
		fufei2[0].spriteName = "A-30 (14)";
		fufei2[1].spriteName = "A-30 (16)";
		fufei2[2].spriteName = "A-30 (19)";
		fufei2[3].spriteName = "A-30 (2)";
		fufei2[4].spriteName = "A-30 (4)";
	}
}
