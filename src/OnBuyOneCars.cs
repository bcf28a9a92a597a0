/*
 * Buys the currently selected car with in-game gold and updates the garage widgets. The price
 * depends on mPlayer.Id, from 1002 to 1006, and is 60000 times (Id - 1001). When UseGold succeeds,
 * the car is recorded with SetCarBool, the lock and buy sprites are collapsed, the select and
 * modify sprites are shown, and the gold label is refreshed. When it fails, the pack button's
 * sprite is chosen from isBuy and the pOneCar panel is shown.
 */
using UnityEngine;

public class OnBuyOneCars : MonoBehaviour {

	public UIPanel pOneCar;
	public UISprite Ok_gaizhuang;
	public UISprite No_gaizhuang;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _goumaiCar;
	public UILabel gold;
	public UIButton sprite;

	/// <summary>
	/// Only Ids 1002 to 1006 are handled; any other Id returns without changing gold or any widget.
	/// </summary>
	public void OnBuyOneCar()
	{

		Player mPlayer = Player.GetInstance();
		
	// Each branch is the same apart from the price and the Id passed to SetCarBool. For example,
	// Id 1004 costs 3 * 60000 = 180000.
	if(mPlayer.Id == 1002)
		{
			// UseGold reports whether the charge went through; the rest of the branch depends only
			// on that result.
			bool isPay = mPlayer.UseGold(60000);
			if(isPay==true)
			{
				// Marks the car as owned before the UI changes, so the stored state matches what
				// is shown next.
				mPlayer.SetCarBool(1002);
				// Visibility is toggled through scale: 0 collapses a sprite and 1 restores it, so
				// the objects stay active.
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
				_goumaiCar.transform.localScale = new Vector3(0f,0f,0f);
				Ok_gaizhuang.transform.localScale = new Vector3(1f,1f,1f);
				No_gaizhuang.transform.localScale = new Vector3(0f,0f,0f);

				// The label is read back from _gold after the purchase, so it shows the balance
				// left after the deduction.
				gold.text=mPlayer._gold.ToString();
			}else
			{
            // On failure the button sprite has three states: isBuy "1", "0", or any other value,
            // which includes null.
            Player mm = Player.GetInstance();

            if (mm.isBuy == "1")
            {
                sprite.normalSprite = "libao_goumai";
            }
            else if (mm.isBuy == "0")
            {
                sprite.normalSprite = "lingquanniuAYX";
            }
            else
            {
                sprite.normalSprite = "lijiqianggou";
            }

            // Both outcomes put the panel at the origin, so pOneCar appears whatever isshow holds.
            if (mm.isshow == "true")
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
			}
			
			

		}
		else if(mPlayer.Id == 1003)
		{
			// 120000 = 2 * 60000 for Id 1003.
			bool isPay = mPlayer.UseGold(120000);
			if( isPay==true)
			{
				mPlayer.SetCarBool(1003);
								
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
				_goumaiCar.transform.localScale = new Vector3(0f,0f,0f);
				Ok_gaizhuang.transform.localScale = new Vector3(1f,1f,1f);
				No_gaizhuang.transform.localScale = new Vector3(0f,0f,0f);

				gold.text=mPlayer._gold.ToString();
			}else
			{
            Player mm = Player.GetInstance();

            if (mm.isBuy == "1")
            {
                sprite.normalSprite = "libao_goumai";
            }
            else if (mm.isBuy == "0")
            {
                sprite.normalSprite = "lingquanniuAYX";
            }
            else
            {
                sprite.normalSprite = "lijiqianggou";
            }

            if (mm.isshow == "true")
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
			}
		
			
		}
		else if(mPlayer.Id == 1004)
		{
			// 180000 for Id 1004.
			bool isPay = mPlayer.UseGold(180000);
			if( isPay==true)
			{
				mPlayer.SetCarBool(1004);
				
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
				_goumaiCar.transform.localScale = new Vector3(0f,0f,0f);
				Ok_gaizhuang.transform.localScale = new Vector3(1f,1f,1f);
				No_gaizhuang.transform.localScale = new Vector3(0f,0f,0f);

				gold.text=mPlayer._gold.ToString();
			}else
			{
            Player mm = Player.GetInstance();

            if (mm.isBuy == "1")
            {
                sprite.normalSprite = "libao_goumai";
            }
            else if (mm.isBuy == "0")
            {
                sprite.normalSprite = "lingquanniuAYX";
            }
            else
            {
                sprite.normalSprite = "lijiqianggou";
            }

            if (mm.isshow == "true")
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
			}
			
			
			

		}
		else if(mPlayer.Id == 1005)
		{
			// 240000 for Id 1005.
			bool isPay = mPlayer.UseGold(240000);
			if( isPay==true)
			{
				mPlayer.SetCarBool(1005);
				
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
				_goumaiCar.transform.localScale = new Vector3(0f,0f,0f);
				Ok_gaizhuang.transform.localScale = new Vector3(1f,1f,1f);
				No_gaizhuang.transform.localScale = new Vector3(0f,0f,0f);

				gold.text=mPlayer._gold.ToString();
			}else
			{
            Player mm = Player.GetInstance();

            if (mm.isBuy == "1")
            {
                sprite.normalSprite = "libao_goumai";
            }
            else if (mm.isBuy == "0")
            {
                sprite.normalSprite = "lingquanniuAYX";
            }
            else
            {
                sprite.normalSprite = "lijiqianggou";
            }

            if (mm.isshow == "true")
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
			}
			
			

		}
		else if(mPlayer.Id == 1006)
		{
			// 300000 for Id 1006, the highest price here.
			bool isPay = mPlayer.UseGold(300000);
			if( isPay==true)
			{
				mPlayer.SetCarBool(1006);
				
				
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
				_goumaiCar.transform.localScale = new Vector3(0f,0f,0f);
				Ok_gaizhuang.transform.localScale = new Vector3(1f,1f,1f);
				No_gaizhuang.transform.localScale = new Vector3(0f,0f,0f);

				gold.text=mPlayer._gold.ToString();
			}else
			{
            Player mm = Player.GetInstance();

            if (mm.isBuy == "1")
            {
                sprite.normalSprite = "libao_goumai";
            }
            else if (mm.isBuy == "0")
            {
                sprite.normalSprite = "lingquanniuAYX";
            }
            else
            {
                sprite.normalSprite = "lijiqianggou";
            }

            if (mm.isshow == "true")
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                pOneCar.transform.localPosition = new Vector3(0, 0, 0);
            }
			}
			
			
		}
		
	}
	public void OnCloseOneCar()
	{
		// Moves the panel off screen at y = 10000.
		pOneCar.transform.localPosition = new Vector3(0,10000,0);
		// Sets game time back to normal speed whatever timeScale held before.
		Time.timeScale = 1;
	}
}
