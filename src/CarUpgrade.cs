/*
 * Drives a car upgrade screen: for the car picked by Player.Id (1001 to 1006) it calls
 * Player.Upgrade, animates eight stat bars from their stored fill to a newly computed fill, and
 * fills the level, current-value, next-value and price labels. OnCarUpgrade is the entry point;
 * SetShuXing reads the previous fractions from Player._NowData, tweens to the new ones and then
 * writes them back, so after each call _NowData holds what the bars last animated to. A delayed
 * OnInitAction call 0.2 seconds later re-reads those stored fractions and plays short reverse
 * tweens on all eight bars. When Player.IsCharge is set, none of this runs and only the purchase
 * button and panel are updated.
 */
using UnityEngine;
using Umeng;
public class CarUpgrade : MonoBehaviour
{
    public TweenScale _tiao1Scale;//加速度条的动作
    public TweenScale _tiao2Scale;//最大速度条动作
    public TweenScale _tiao3Scale;//耐久度条动作
    public TweenScale _tiao4Scale;//导弹冷却条动作
    public UISprite _tiao1;// 升级对应的加速度条
    public UISprite _tiao2;//升级对应的最大速度条
    public UISprite _tiao3;//升级对应的耐久度条
    public UISprite _tiao4;//升级对应的导弹冷却度条
    public TweenScale _tiao5Scale;// 升级对应的加速度条的动作	
    public TweenScale _tiao6Scale;//升级对应的最大速度条动作	
    public TweenScale _tiao7Scale;//升级对应的耐久度条动作	
    public TweenScale _tiao8Scale;//升级对应的导弹冷却度条动作	
    public UISprite _tiao5;//总加速度条	
    public UISprite _tiao6;//总最大速度	
    public UISprite _tiao7;//总耐久度	
    public UISprite _tiao8;//总导弹冷却时间	
    public UILabel LV_1;//加速度对应的等级
    public UILabel LV_2;//最大速度对应的等级
    public UILabel LV_3;//耐久度对应的等级
    public UILabel LV_4;//导弹冷却时间对应的等级
    public UILabel Label_Now_1;//加速度所需时间
    public UILabel Label_Now_2;//最大速度
    public UILabel Label_Now_3;//耐久时间
    public UILabel Label_Now_4;//导弹冷却时间
    public UILabel Label_New_1;//加速度所需时间
    public UILabel Label_New_2;//最大速度
    public UILabel Label_New_3;//耐久时间
    public UILabel Label_New_4;//导弹冷却时间
    public UILabel jiasu_gold;//升级加速度的价格
    public UILabel Maxjiasu_gold;//升级最大速度的价格
    public UILabel danqi_gold;//升级耐久的价格
    public UILabel daodan_gold;//升级导弹冷却时间的价格
    public  UIPanel panel;//面板
    public  UIButton button_sprite;//购买充值锦囊的button
    /// <summary>
    /// Public entry point with no arguments or return value; its result is the UI state it sets.
    /// The charge check comes first, so while IsCharge is true no upgrade, animation or price
    /// update happens whatever Player.Id is, and an Id outside 1001–1006 does nothing at all.
    /// </summary>
    public void OnCarUpgrade()
    {
        Player player = Player.GetInstance();
		if(player.IsCharge)
		{
			Player player1 = Player.GetInstance();
			// Picks the button sprite from isBuy: "1" and "0" each get their own sprite, and any
			// other value, including null, falls to the last branch.
			if(player1.isBuy == "1")
			{	
				button_sprite.normalSprite = "libao_goumai";
				
			}
			else if(player1.isBuy == "0")
			{
				button_sprite.normalSprite = "lingquanniuAYX";
				
			}
			else
			{
				
				button_sprite.normalSprite = "lijiqianggou";
			}
			 
			if(player1.isshow=="true")
			{	
			// Places the panel at the origin of its parent; both isshow branches put it there.
			panel.transform.localPosition = new Vector3 (0, 0, 0);
			
			}
			 else
			{
				panel.transform.localPosition = new Vector3 (0, 0, 0);
			
			}
			
			
			}
        else if (player.Id == 1001)
        {
            // Scheduled by name before the upgrade runs, but it fires 0.2 seconds later, after
            // SetShuXing has stored the new fractions in _NowData and its 0.2-second tweens have
            // had time to finish, so OnInitAction works from the post-upgrade values.
            Invoke("OnInitAction", 0.2f);
            // Upgrade runs before SetShuXing and GoldLabel, so both of them read the car's stats
            // and levels as they are after this upgrade.
            player.Upgrade(1001);
            SetShuXing(1001);
            GoldLabel();
            // Each price is base × level, written as base + (level − 1) × base; the base is 500
            // for car 1001 and grows by 500 per car up to 3000 for 1006. Example: car 1001 at
            // acceleration level 4 costs 500 + 3 × 500 = 2000.
            float jiasu = (500 + ((player._Car1.nItemLevel_jiasu - 1) * 500));
            jiasu_gold.text = jiasu.ToString();
            float maxjiasu = (500 + ((player._Car1.nItemLevel_Maxjiasu - 1) * 500));
            Maxjiasu_gold.text = maxjiasu.ToString();
            float danqi = (500 + ((player._Car1.nItemLevel_danqi - 1) * 500));
            // Durability and missile prices are cast to int before formatting, while the first two
            // go through float.ToString; for whole-number prices both print the same digits.
            danqi_gold.text = ((int)danqi).ToString();
            float daodan = (500 + ((player._Car1.nItemLevel_daodan - 1) * 500));
            daodan_gold.text = ((int)daodan).ToString();

        }
        else if (player.Id == 1002)
        {
            Invoke("OnInitAction", 0.2f);
            player.Upgrade(1002);
            SetShuXing(1002);
            GoldLabel();
            // Same pattern with a base of 1000: level 3 costs 1000 + 2 × 1000 = 3000.
            float jiasu = (1000 + ((player._Car2.nItemLevel_jiasu - 1) * 1000));
            jiasu_gold.text = jiasu.ToString();
            float maxjiasu = (1000 + ((player._Car2.nItemLevel_Maxjiasu - 1) * 1000));
            Maxjiasu_gold.text = maxjiasu.ToString();
            float danqi = (1000 + ((player._Car2.nItemLevel_danqi - 1) * 1000));
            danqi_gold.text = ((int)danqi).ToString();
            float daodan = (1000 + ((player._Car2.nItemLevel_daodan - 1) * 1000));
            daodan_gold.text = ((int)daodan).ToString();
        }
        else if (player.Id == 1003)
        {
            Invoke("OnInitAction", 0.2f);
            player.Upgrade(1003);
            SetShuXing(1003);
            GoldLabel();
            float jiasu = (1500 + ((player._Car3.nItemLevel_jiasu - 1) * 1500));
            jiasu_gold.text = jiasu.ToString();
            float maxjiasu = (1500 + ((player._Car3.nItemLevel_Maxjiasu - 1) * 1500));
            Maxjiasu_gold.text = maxjiasu.ToString();
            float danqi = (1500 + ((player._Car3.nItemLevel_danqi - 1) * 1500));
            danqi_gold.text = ((int)danqi).ToString();
            float daodan = (1500 + ((player._Car3.nItemLevel_daodan - 1) * 1500));
            daodan_gold.text = ((int)daodan).ToString();
        }
        else if (player.Id == 1004)
        {
            Invoke("OnInitAction", 0.2f);
            player.Upgrade(1004);
            SetShuXing(1004);
            GoldLabel();
            float jiasu = (2000 + ((player._Car4.nItemLevel_jiasu - 1) * 2000));
            jiasu_gold.text = jiasu.ToString();
            float maxjiasu = (2000 + ((player._Car4.nItemLevel_Maxjiasu - 1) * 2000));
            Maxjiasu_gold.text = maxjiasu.ToString();
            float danqi = (2000 + ((player._Car4.nItemLevel_danqi - 1) * 2000));
            danqi_gold.text = ((int)danqi).ToString();
            float daodan = (2000 + ((player._Car4.nItemLevel_daodan - 1) * 2000));
            daodan_gold.text = ((int)daodan).ToString();
        }
        else if (player.Id == 1005)
        {
            Invoke("OnInitAction", 0.2f);
            player.Upgrade(1005);
            SetShuXing(1005);
            GoldLabel();
            float jiasu = (2500 + ((player._Car5.nItemLevel_jiasu - 1) * 2500));
            jiasu_gold.text = jiasu.ToString();
            float maxjiasu = (2500 + ((player._Car5.nItemLevel_Maxjiasu - 1) * 2500));
            Maxjiasu_gold.text = maxjiasu.ToString();
            float danqi = (2500 + ((player._Car5.nItemLevel_danqi - 1) * 2500));
            danqi_gold.text = ((int)danqi).ToString();
            float daodan = (2500 + ((player._Car5.nItemLevel_daodan - 1) * 2500));
            daodan_gold.text = ((int)daodan).ToString();
        }
        else if (player.Id == 1006)
        {
            Invoke("OnInitAction", 0.2f);
            player.Upgrade(1006);
            SetShuXing(1006);
            GoldLabel();
            // Car 1006 uses a base of 3000, so level 5 costs 3000 + 4 × 3000 = 15000.
            float jiasu = (3000 + ((player._Car6.nItemLevel_jiasu - 1) * 3000));
            jiasu_gold.text = jiasu.ToString();
            float maxjiasu = (3000 + ((player._Car6.nItemLevel_Maxjiasu - 1) * 3000));
            Maxjiasu_gold.text = maxjiasu.ToString();
            float danqi = (3000 + ((player._Car6.nItemLevel_danqi - 1) * 3000));
            danqi_gold.text = ((int)danqi).ToString();
            float daodan = (3000 + ((player._Car6.nItemLevel_daodan - 1) * 3000));
            daodan_gold.text = ((int)daodan).ToString();
        }
    }
    //---------------------------------------------------------------------
    private void SetShuXing(int ID)
    {
        Player player = Player.GetInstance();
        float jiasu01 = player._NowData._jiasu;
        float maxjiasu01 = player._NowData._Maxjiasu;
        float danqi01 = player._NowData._danqi;
        float daodan01 = player._NowData._daodan;
        // Snaps all eight bars to the fractions saved by the previous call, so each animation
        // starts from the value the bar showed last time.
        _tiao1.transform.localScale = new Vector3(jiasu01, 1, 1);
        _tiao2.transform.localScale = new Vector3(maxjiasu01, 1, 1);
        _tiao3.transform.localScale = new Vector3(danqi01, 1, 1);
        _tiao4.transform.localScale = new Vector3(daodan01, 1, 1);
		
		_tiao5.transform.localScale = new Vector3(jiasu01, 1, 1);
        _tiao6.transform.localScale = new Vector3(maxjiasu01, 1, 1);
        _tiao7.transform.localScale = new Vector3(danqi01, 1, 1);
        _tiao8.transform.localScale = new Vector3(daodan01, 1, 1);
        // Holds the new fractions; only _jiasu, _Maxjiasu, _danqi and _daodan are assigned below.
        CarData xinqu = new CarData();
        float daodan1 = 0;
        float jiasu1 = 0;
        float maxjiasu1 = 0;
        float danqi1 = 0;
        switch (ID)
        {
            case 1001:
                
                    // Acceleration fill is nJiasu / 0.4, capped at 1: nJiasu 0.1 gives 0.25, and
                    // anything from 0.4 up gives a full bar.
                    jiasu1 = player._Car1.nJiasu / 0.4f;
                    if (jiasu1 >= 1)
                    {
                        xinqu._jiasu = 1;
                    }
                    else
                    {
                        xinqu._jiasu = jiasu1;
                    }
                

               
                // Top-speed fill is nMaxjiasu / 700, capped at 1: 350 gives 0.5.
                maxjiasu1 = player._Car1.nMaxjiasu / 700f;
                if (maxjiasu1 >= 1)
                {
                    xinqu._Maxjiasu = 1;
                }
                else
                {
                    xinqu._Maxjiasu = maxjiasu1;
                }


                // Durability fill is nDanQiTime / 15, capped at 1: 6 gives 0.4.
                danqi1 = player._Car1.nDanQiTime / 15.0f;
                if (danqi1 >= 1)
                {
                    xinqu._danqi = 1;
                }
                else
                {
                    xinqu._danqi = danqi1;
                }

                
                // The missile bar is inverted, so a shorter nDaoDanTime fills more: the fill is 1
                // − nDaoDanTime, so 0.3 gives 0.7, and zero or negative times give a full bar.
                daodan1 = player._Car1.nDaoDanTime;
                if (daodan1 <= 0)
                {
                    xinqu._daodan = 1;
                }

                else
                {
                    xinqu._daodan = (1.0f - daodan1);
                }

                
                break;
            // Cars 1002 to 1006 repeat the same four formulas and caps on their own _Car field.
            case 1002:
                jiasu1 = player._Car2.nJiasu / 0.4f;
                if (jiasu1 >= 1)
                {
                    xinqu._jiasu = 1;
                }
                else
                {
                    xinqu._jiasu = jiasu1;
                }


               
                maxjiasu1 = player._Car2.nMaxjiasu / 700f;
                if (maxjiasu1 >= 1)
                {
                    xinqu._Maxjiasu = 1;
                }
                else
                {
                    xinqu._Maxjiasu = maxjiasu1;
                }


                danqi1 = player._Car2.nDanQiTime / 15.0f;
                if (danqi1 >= 1)
                {
                    xinqu._danqi = 1;
                }
                else
                {
                    xinqu._danqi = danqi1;
                }


                daodan1 = player._Car2.nDaoDanTime;
                if (daodan1 <= 0)
                {
                    xinqu._daodan = 1;
                }

                else
                {
                    xinqu._daodan = (1.0f - daodan1);
                }
                break;
            case 1003:
                jiasu1 = player._Car3.nJiasu / 0.4f;
                if (jiasu1 >= 1)
                {
                    xinqu._jiasu = 1;
                }
                else
                {
                    xinqu._jiasu = jiasu1;
                }



                maxjiasu1 = player._Car3.nMaxjiasu / 700f;
                if (maxjiasu1 >= 1)
                {
                    xinqu._Maxjiasu = 1;
                }
                else
                {
                    xinqu._Maxjiasu = maxjiasu1;
                }


                danqi1 = player._Car3.nDanQiTime / 15.0f;
                if (danqi1 >= 1)
                {
                    xinqu._danqi = 1;
                }
                else
                {
                    xinqu._danqi = danqi1;
                }


                daodan1 = player._Car3.nDaoDanTime;
                if (daodan1 <= 0)
                {
                    xinqu._daodan = 1;
                }

                else
                {
                    xinqu._daodan = (1.0f - daodan1);
                }
                break;
            case 1004:
                jiasu1 = player._Car4.nJiasu / 0.4f;
                if (jiasu1 >= 1)
                {
                    xinqu._jiasu = 1;
                }
                else
                {
                    xinqu._jiasu = jiasu1;
                }



                maxjiasu1 = player._Car4.nMaxjiasu / 700f;
                if (maxjiasu1 >= 1)
                {
                    xinqu._Maxjiasu = 1;
                }
                else
                {
                    xinqu._Maxjiasu = maxjiasu1;
                }


                danqi1 = player._Car4.nDanQiTime / 15.0f;
                if (danqi1 >= 1)
                {
                    xinqu._danqi = 1;
                }
                else
                {
                    xinqu._danqi = danqi1;
                }


                daodan1 = player._Car4.nDaoDanTime;
                if (daodan1 <= 0)
                {
                    xinqu._daodan = 1;
                }

                else
                {
                    xinqu._daodan = (1.0f - daodan1);
                }
                break;
            case 1005:
                jiasu1 = player._Car5.nJiasu / 0.4f;
                if (jiasu1 >= 1)
                {
                    xinqu._jiasu = 1;
                }
                else
                {
                    xinqu._jiasu = jiasu1;
                }



                maxjiasu1 = player._Car5.nMaxjiasu / 700f;
                if (maxjiasu1 >= 1)
                {
                    xinqu._Maxjiasu = 1;
                }
                else
                {
                    xinqu._Maxjiasu = maxjiasu1;
                }


                danqi1 = player._Car5.nDanQiTime / 15.0f;
                if (danqi1 >= 1)
                {
                    xinqu._danqi = 1;
                }
                else
                {
                    xinqu._danqi = danqi1;
                }


                daodan1 = player._Car5.nDaoDanTime;
                if (daodan1 <= 0)
                {
                    xinqu._daodan = 1;
                }

                else
                {
                    xinqu._daodan = (1.0f - daodan1);
                }
                break;
            case 1006:
                jiasu1 = player._Car6.nJiasu / 0.4f;
                if (jiasu1 >= 1)
                {
                    xinqu._jiasu = 1;
                }
                else
                {
                    xinqu._jiasu = jiasu1;
                }



                maxjiasu1 = player._Car6.nMaxjiasu / 700f;
                if (maxjiasu1 >= 1)
                {
                    xinqu._Maxjiasu = 1;
                }
                else
                {
                    xinqu._Maxjiasu = maxjiasu1;
                }


                danqi1 = player._Car6.nDanQiTime / 15.0f;
                if (danqi1 >= 1)
                {
                    xinqu._danqi = 1;
                }
                else
                {
                    xinqu._danqi = danqi1;
                }


                daodan1 = player._Car6.nDaoDanTime;
                if (daodan1 <= 0)
                {
                    xinqu._daodan = 1;
                }

                else
                {
                    xinqu._daodan = (1.0f - daodan1);
                }
                break;
        }
        //加速度
        float jiasu0 = player._NowData._jiasu;
        float jiasu2 = xinqu._jiasu;
        // Both bars of each pair get identical tweens: from the previous fraction to the new one
        // over 0.2 seconds, played forward. OnInitAction later overwrites these from and to
        // values.
        _tiao1Scale.from = new Vector3(jiasu0, 1, 0);
        _tiao1Scale.to = new Vector3(jiasu2, 1, 1);
        _tiao1Scale.duration = 0.2f;
        _tiao1Scale.PlayForward();
		
		 _tiao5Scale.from = new Vector3(jiasu0, 1, 0);
        _tiao5Scale.to = new Vector3(jiasu2, 1, 1);
        _tiao5Scale.duration = 0.2f;
        _tiao5Scale.PlayForward();
        //最大速度
        float maxjiasu0 = player._NowData._Maxjiasu;
        float maxjiasu2 = xinqu._Maxjiasu;
        _tiao2Scale.from = new Vector3(maxjiasu0, 1, 0);
        _tiao2Scale.to = new Vector3(maxjiasu2, 1, 1);
        _tiao2Scale.duration = 0.2f;
        _tiao2Scale.PlayForward();
		
		 _tiao6Scale.from = new Vector3(maxjiasu0, 1, 0);
        _tiao6Scale.to = new Vector3(maxjiasu2, 1, 1);
        _tiao6Scale.duration = 0.2f;
        _tiao6Scale.PlayForward();
        //耐久
        float danqi0 = player._NowData._danqi;
        float danqi2 = xinqu._danqi;
        _tiao3Scale.from = new Vector3(danqi0, 1, 0);
        _tiao3Scale.to = new Vector3(danqi2, 1, 1);
        _tiao3Scale.duration = 0.2f;
        _tiao3Scale.PlayForward();
		
		_tiao7Scale.from = new Vector3(danqi0, 1, 0);
        _tiao7Scale.to = new Vector3(danqi2, 1, 1);
        _tiao7Scale.duration = 0.2f;
        _tiao7Scale.PlayForward();
        //导弹冷却时间
        float daodan0 = player._NowData._daodan;
        float daodan2 = xinqu._daodan;
        _tiao4Scale.from = new Vector3(daodan0, 1, 0);
        _tiao4Scale.to = new Vector3(daodan2, 1, 1);
        _tiao4Scale.duration = 0.2f;
        _tiao4Scale.PlayForward();
		
		_tiao8Scale.from = new Vector3(daodan0, 1, 0);
        _tiao8Scale.to = new Vector3(daodan2, 1, 1);
        _tiao8Scale.duration = 0.2f;
        _tiao8Scale.PlayForward();
        // Written only after all tweens are set up, because the from values above must still read
        // the previous fractions; moving these assignments earlier would make every tween start
        // and end at the new value.
        player._NowData._xingji = xinqu._xingji;
        player._NowData._jiasu = xinqu._jiasu;
        player._NowData._Maxjiasu = xinqu._Maxjiasu;
        player._NowData._danqi = xinqu._danqi;
        player._NowData._daodan = xinqu._daodan;
    }
    /// <summary>
    /// Runs 0.2 seconds after each upgrading OnCarUpgrade call, through Invoke. For each of the
    /// eight tweens it sets the x scale of from and to to the same fraction from _NowData, which
    /// SetShuXing has already updated, and plays it in reverse over 0.01 seconds, so each bar
    /// settles at the new fraction with no visible sweep.
    /// </summary>
    private void OnInitAction()
    {
        Player player = Player.GetInstance();

        //加速度

        float jiasu1 = player._NowData._jiasu;
        float jiasu3 = player._NowData._jiasu;
        _tiao1Scale.from = new Vector3(jiasu1, 1, 0);
        _tiao1Scale.to = new Vector3(jiasu3, 1, 1);
        _tiao1Scale.duration = 0.01f;
        _tiao1Scale.PlayReverse();
		
		 _tiao5Scale.from = new Vector3(jiasu1, 1, 0);
        _tiao5Scale.to = new Vector3(jiasu3, 1, 1);
        _tiao5Scale.duration = 0.01f;
        _tiao5Scale.PlayReverse();
        //最大速度
        float maxjiasu1 = player._NowData._Maxjiasu;
        float maxjiasu3 = player._NowData._Maxjiasu;
        _tiao2Scale.from = new Vector3(maxjiasu1, 1, 0);
        _tiao2Scale.to = new Vector3(maxjiasu3, 1, 1);
        _tiao2Scale.duration = 0.01f;
        _tiao2Scale.PlayReverse();
		
		 _tiao6Scale.from = new Vector3(maxjiasu1, 1, 0);
        _tiao6Scale.to = new Vector3(maxjiasu3, 1, 1);
        _tiao6Scale.duration = 0.01f;
        _tiao6Scale.PlayReverse();
        //耐久
        float danqi1 = player._NowData._danqi;
        float danqi3 = player._NowData._danqi;
        _tiao3Scale.from = new Vector3(danqi1, 1, 0);
        _tiao3Scale.to = new Vector3(danqi3, 1, 1);
        _tiao3Scale.duration = 0.01f;
        _tiao3Scale.PlayReverse();
		
		 _tiao7Scale.from = new Vector3(danqi1, 1, 0);
        _tiao7Scale.to = new Vector3(danqi3, 1, 1);
        _tiao7Scale.duration = 0.01f;
        _tiao7Scale.PlayReverse();
        //导弹冷却时间
        float daodan1 = player._NowData._daodan;
        float daodan3 = player._NowData._daodan;
        _tiao4Scale.from = new Vector3(daodan1, 1, 0);
        _tiao4Scale.to = new Vector3(daodan3, 1, 1);
        _tiao4Scale.duration = 0.01f;
        _tiao4Scale.PlayReverse();
		
		 _tiao8Scale.from = new Vector3(daodan1, 1, 0);
        _tiao8Scale.to = new Vector3(daodan3, 1, 1);
        _tiao8Scale.duration = 0.01f;
        _tiao8Scale.PlayReverse();
    }
    /// <summary>
    /// Fills the level labels, the current-value labels and the next-level preview labels from the
    /// CarAttribute returned by RetuenCarDate.
    /// </summary>
    private void GoldLabel()
    {
        Player player = Player.GetInstance();
        CarAttribute date = new CarAttribute();
        date = player.RetuenCarDate();
        //-----------------------------------------
        LV_1.text = date.nItemLevel_jiasu.ToString();
        LV_2.text = date.nItemLevel_Maxjiasu.ToString();
        LV_3.text = date.nItemLevel_danqi.ToString();
        LV_4.text = date.nItemLevel_daodan.ToString();
        //--------------------------------------
        //速度
        float time = 100.0f / ((date._jiasu / 0.12f) * 25.0f);
        // Formatting with "#0.00" and parsing back rounds to two decimals, so the label shows 3.93
        // rather than 3.9344263.
        float jiasusudu = float.Parse(time.ToString("#0.00"));
        Label_Now_1.text = jiasusudu.ToString();
        // The preview assumes the next level adds 0.002 to _jiasu: from 0.12 that gives 0.48 /
        // 0.122 ≈ 3.93, so a higher level shows a shorter time.
        float time1 = 100.0f / (((date._jiasu + 0.002f) / 0.12f) * 25.0f);
        float jiasusudu1 = float.Parse(time1.ToString("#0.00"));
        Label_New_1.text = jiasusudu1.ToString();
        Label_Now_2.text = date._Maxjiasu.ToString();
        // The top-speed preview step depends on the current level: +3 for levels 1–10, +2 for
        // 11–20, and +1 otherwise, including level 0 or 21 and above. Level 12 at 200 previews
        // 202.
        if (date.nItemLevel_Maxjiasu >= 1 && date.nItemLevel_Maxjiasu <= 10)
        {
            Label_New_2.text = (date._Maxjiasu + 3.0f).ToString();
        }
        else if (date.nItemLevel_Maxjiasu >= 11 && date.nItemLevel_Maxjiasu <= 20)
        {
            Label_New_2.text = (date._Maxjiasu + 2.0f).ToString();
        }
        else
        {
            Label_New_2.text = (date._Maxjiasu + 1.0f).ToString();
        }


        // Durability is rounded to one decimal with "#0.0" and parsed back, so 6.04 shows as 6;
        // the preview adds 0.1, giving 6.14, which shows as 6.1.
        float danqi = date._DanqiTime;
        float time2 = float.Parse(danqi.ToString("#0.0"));
        Label_Now_3.text = time2.ToString();
        float danqi1 = date._DanqiTime + 0.1f;
        float time3 = float.Parse(danqi1.ToString("#0.0"));
        Label_New_3.text = time3.ToString();
        // Missile cooldown is shown as a percentage, 100 − (int)(_DaodanTime × 100), where the
        // cast truncates rather than rounds. _DaodanTime 0.25 shows 75, and zero or negative shows
        // 100.
        int daodan = 0;
        if (date._DaodanTime <= 0)
        {
            daodan = 100;
        }
        else
        {
            daodan = ((int)(date._DaodanTime * 100));
            daodan = 100 - daodan;
        }
        Label_Now_4.text = daodan.ToString();

        int daodan1 = 0;

        // The preview repeats that conversion with _DaodanTime reduced by 0.01, and falls back to
        // 100 once the reduced value is 0 or below.
        if ((date._DaodanTime - 0.01f) <= 0)
        {
            daodan1 = 100;
        }
        else
        {
            daodan1 = ((int)((date._DaodanTime - 0.01f) * 100));
            daodan1 = 100 - daodan1;
        }
        Label_New_4.text = daodan1.ToString();
    }
}
