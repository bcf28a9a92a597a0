/*
 * Finishes a paid upgrade of the current car. OnUpgrade reports the payment to Umeng analytics by
 * charge type and moves the two panels. For a Player Id from 1001 to 1006 it then calls
 * Player.Upgrade, animates the stat bars and fills the stat and next-cost labels. SetShuXing turns
 * the car's raw stats into bar lengths capped at 1 and tweens eight bars from the lengths stored
 * in Player._NowData. It then stores the new lengths back as the next starting point. OnInitAction
 * runs 0.2 seconds later and holds the bars at those stored lengths, while GoldLabel fills level
 * and current-versus-next labels from Player.RetuenCarDate.
 */
using UnityEngine;

public class SDK_Upgrade : MonoBehaviour {

	public UIPanel panel;
	public UIPanel panel2;
	/// <summary>
	/// _tiao1 to _tiao4 are driven by _tiao1Scale to _tiao4Scale. _tiao5 to _tiao8 with their
	/// tweens mirror them and are always given the same values.
	/// </summary>
	public TweenScale _tiao1Scale;
	public TweenScale _tiao2Scale;
	public TweenScale _tiao3Scale;
	public TweenScale _tiao4Scale;
	public UISprite _tiao1;
	public UISprite _tiao2;
	public UISprite _tiao3;
	public UISprite _tiao4;

	public TweenScale _tiao5Scale;
	public TweenScale _tiao6Scale;
	public TweenScale _tiao7Scale;
	public TweenScale _tiao8Scale;
	public UISprite _tiao5;
	public UISprite _tiao6;
	public UISprite _tiao7;
	public UISprite _tiao8;
	/// <summary>
	/// LV labels show each stat's upgrade level. Label_Now and Label_New show the current value and
	/// the value GoldLabel computes with one more fixed step added.
	/// </summary>
	public UILabel LV_1;
	public UILabel LV_2;
	public UILabel LV_3;
	public UILabel LV_4;
	public UILabel Label_Now_1;
	public UILabel Label_Now_2;
	public UILabel Label_Now_3;
	public UILabel Label_Now_4;
	public UILabel Label_New_1;
	public UILabel Label_New_2;
	public UILabel Label_New_3;
	public UILabel Label_New_4;

	/// <summary>
	/// Cost labels for the next upgrade of each stat, filled by OnUpgrade from the car's item
	/// levels.
	/// </summary>
	public UILabel jiasu_gold;
	public UILabel Maxjiasu_gold;
	public UILabel danqi_gold;
	public UILabel daodan_gold;
	
	public void OnUpgrade (string str) {
		// Only exactly "true" proceeds; null or any other text does nothing.
		if(str != "true"){
			return;
		}
		// This handler reports the payment without any Player.IsCharge check. "1" to "3" select
		// their PaySource member, "4" or empty selects 不知道, and other values report nothing.
		string tmp_ChargeType=string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
			tmp_ChargeType=jo.Call<string>("getType");
		}
		if(tmp_ChargeType=="1")
		{
			Umeng.GA.Pay(10, Umeng.GA.PaySource.移动, "011", 1, 10);
		}
		else if(tmp_ChargeType=="2")
		{
			Umeng.GA.Pay(10, Umeng.GA.PaySource.联通, "011", 1, 10);
		}
		else if(tmp_ChargeType=="3")
		{
			Umeng.GA.Pay(10, Umeng.GA.PaySource.电信, "011", 1, 10);
		}
		else if(tmp_ChargeType=="4" || tmp_ChargeType==string.Empty)
		{
			Umeng.GA.Pay(10, Umeng.GA.PaySource.不知道, "011", 1, 10);
		}

		// The panels move before the Id check, so they move even when the Id matches none of the
		// six branches.
		panel.transform.localPosition = new Vector3 (0, -2000, 0);
		panel2.transform.localPosition = new Vector3 (0, 8000, 0);
		Player player = Player.GetInstance ();
		// The branches differ only in the car field and in a base of 500 per car position, from
		// 500 for 1001 up to 3000 for 1006. Cost is base + (level - 1) * base, i.e. base * level,
		// so car 1003 at level 4 shows 1500 + 3 * 1500 = 6000.
		if(player.Id == 1001){
			// The call is scheduled before SetShuXing writes _NowData, but it fires 0.2 s later,
			// after the 0.2 s bar tweens, so it reads the new lengths. Invoke runs on scaled time
			// and waits while Time.timeScale is 0.
			Invoke("OnInitAction",0.2f);
			// Upgrade is called first, and SetShuXing and GoldLabel then read the car's stats back
			// from Player.
			player.Upgrade(1001);
			SetShuXing(1001);
			GoldLabel();
			float jiasu1 = 500+(player._Car1.nItemLevel_jiasu-1)*500;
			jiasu_gold.text = jiasu1.ToString();
			float Maxjiasu1 = 500+(player._Car1.nItemLevel_Maxjiasu-1)*500;
			Maxjiasu_gold.text = Maxjiasu1.ToString();
			float danqi1 = 500+(player._Car1.nItemLevel_danqi-1)*500;
			// The danqi and daodan costs are cast to int before printing, while the two speed
			// costs print the float directly.
			danqi_gold.text = ((int)danqi1).ToString();
			float daodan1 = 500+(player._Car1.nItemLevel_daodan-1)*500;
			daodan_gold.text = ((int)daodan1).ToString();
		}
		 else if(player.Id == 1002){
			Invoke("OnInitAction",0.2f);
			player.Upgrade(1002);
			SetShuXing(1002);
			GoldLabel();
			float jiasu2 = 1000+(player._Car2.nItemLevel_jiasu-1)*1000;
			jiasu_gold.text = jiasu2.ToString();
			float Maxjiasu2 = 1000+(player._Car2.nItemLevel_Maxjiasu-1)*1000;
			Maxjiasu_gold.text = Maxjiasu2.ToString();
			float danqi2 = 1000+(player._Car2.nItemLevel_danqi-1)*1000;
			danqi_gold.text = ((int)danqi2).ToString();
			float daodan2 = 1000+(player._Car2.nItemLevel_daodan-1)*1000;
			daodan_gold.text = ((int)daodan2).ToString();
		}
		else if(player.Id == 1003){
			Invoke("OnInitAction",0.2f);
			player.Upgrade(1003);
			SetShuXing(1003);
			GoldLabel();
			float jiasu3 = 1500+(player._Car3.nItemLevel_jiasu-1)*1500;
			jiasu_gold.text = jiasu3.ToString();
			float Maxjiasu3 = 1500+(player._Car3.nItemLevel_Maxjiasu-1)*1500;
			Maxjiasu_gold.text = Maxjiasu3.ToString();
			float danqi3 = 1500+(player._Car3.nItemLevel_danqi-1)*1500;
			danqi_gold.text = ((int)danqi3).ToString();
			float daodan3 = 1500+(player._Car3.nItemLevel_daodan-1)*1500;
			daodan_gold.text = ((int)daodan3).ToString();
		}
		else if(player.Id == 1004){
			Invoke("OnInitAction",0.2f);
			player.Upgrade(1004);
			SetShuXing(1004);
			GoldLabel();
			float jiasu4 = 2000+(player._Car4.nItemLevel_jiasu-1)*2000;
			jiasu_gold.text = jiasu4.ToString();
			float Maxjiasu4 = 2000+(player._Car4.nItemLevel_Maxjiasu-1)*2000;
			Maxjiasu_gold.text = Maxjiasu4.ToString();
			float danqi4 = 2000+(player._Car4.nItemLevel_danqi-1)*2000;
			danqi_gold.text = ((int)danqi4).ToString();
			float daodan4 = 2000+(player._Car4.nItemLevel_daodan-1)*2000;
			daodan_gold.text = ((int)daodan4).ToString();
		}
		else if(player.Id == 1005){
			Invoke("OnInitAction",0.2f);
			player.Upgrade(1005);
			SetShuXing(1005);
			GoldLabel();
			float jiasu5 = 2500+(player._Car5.nItemLevel_jiasu-1)*2500;
			jiasu_gold.text = jiasu5.ToString();
			float Maxjiasu5 = 2500+(player._Car5.nItemLevel_Maxjiasu-1)*2500;
			Maxjiasu_gold.text = Maxjiasu5.ToString();
			float danqi5 = 2500+(player._Car5.nItemLevel_danqi-1)*2500;
			danqi_gold.text = ((int)danqi5).ToString();
			float daodan5 = 2500+(player._Car5.nItemLevel_daodan-1)*2500;
			daodan_gold.text = ((int)daodan5).ToString();
		}
		else if(player.Id == 1006){
			Invoke("OnInitAction",0.2f);
			player.Upgrade(1006);
			SetShuXing(1006);
			GoldLabel();
			float jiasu6 = 3000+(player._Car6.nItemLevel_jiasu-1)*3000;
			jiasu_gold.text = jiasu6.ToString();
			float Maxjiasu6 = 3000+(player._Car6.nItemLevel_Maxjiasu-1)*3000;
			Maxjiasu_gold.text = Maxjiasu6.ToString();
			float danqi6 = 3000+(player._Car6.nItemLevel_danqi-1)*3000;
			danqi_gold.text = ((int)danqi6).ToString();
			float daodan6 = 3000+(player._Car6.nItemLevel_daodan-1)*3000;
			daodan_gold.text = ((int)daodan6).ToString();
		}
	}


	/// <summary>
	/// Sets the eight bars for car ID, using the parameter rather than player.Id. It first snaps
	/// every bar to the length stored in _NowData, then tweens to the newly computed lengths. The
	/// write-back to _NowData must stay last because the tween start values are read from it.
	/// </summary>
	void SetShuXing(int ID){
		Player player = Player.GetInstance ();
		float jiasu = player._NowData._jiasu;
		float Maxjiasu = player._NowData._Maxjiasu;
		float danqi = player._NowData._danqi;
		float daodan = player._NowData._daodan;
		_tiao1.transform.localScale = new Vector3(jiasu,1,1);
		_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
		_tiao3.transform.localScale = new Vector3(danqi,1,1);
		_tiao4.transform.localScale = new Vector3(daodan,1,1);

		_tiao5.transform.localScale = new Vector3(jiasu,1,1);
		_tiao6.transform.localScale = new Vector3(Maxjiasu,1,1);
		_tiao7.transform.localScale = new Vector3(danqi,1,1);
		_tiao8.transform.localScale = new Vector3(daodan,1,1);
		// newCar only carries the computed lengths; an ID outside 1001 to 1006 leaves it as
		// constructed.
		CarData newCar = new CarData ();
		float float_jiasu=0;
		float float_Maxjiasu=0;
		float float_danqi=0;
		float float_daodan=0;
		switch (ID) {
		case 1001:
			// Each length is capped at 1 but not floored. For example, nJiasu 0.2 gives 0.2 / 0.4
			// = 0.5, and nMaxjiasu 350 gives 350 / 700 = 0.5. nDanQiTime 18 gives 1.2, which is
			// capped to 1.
			float_jiasu = player._Car1.nJiasu/0.4f;
			if(float_jiasu >= 1f){
				newCar._jiasu = 1f;
			}else{
				newCar._jiasu = float_jiasu;
			}
			float_Maxjiasu = player._Car1.nMaxjiasu/700f;
			if(float_Maxjiasu >= 1f){
				newCar._Maxjiasu = 1f;
			}else{
				newCar._Maxjiasu = float_Maxjiasu;
			}
			float_danqi = player._Car1.nDanQiTime/15f;
			if(float_danqi >= 1f){
				newCar._danqi = 1f;
			}else{
				newCar._danqi = float_danqi;
			}
			// The daodan bar is inverted: nDaoDanTime 0.3 gives 1 - 0.3 = 0.7, and zero or less
			// gives the full length 1.
			float_daodan = player._Car1.nDaoDanTime;
			if(float_daodan <= 0f){
				newCar._daodan = 1f;
			}else{
				newCar._daodan = 1-float_daodan;
			}
			break;
		case 1002:
			float_jiasu = player._Car2.nJiasu/0.4f;
			if(float_jiasu >= 1f){
				newCar._jiasu = 1f;
			}else{
				newCar._jiasu = float_jiasu;
			}
			float_Maxjiasu = player._Car2.nMaxjiasu/700f;
			if(float_Maxjiasu >= 1f){
				newCar._Maxjiasu = 1f;
			}else{
				newCar._Maxjiasu = float_Maxjiasu;
			}
			float_danqi = player._Car2.nDanQiTime/15f;
			if(float_danqi >= 1f){
				newCar._danqi = 1f;
			}else{
				newCar._danqi = float_danqi;
			}
			float_daodan = player._Car2.nDaoDanTime;
			if(float_daodan <= 0f){
				newCar._daodan = 1f;
			}else{
				newCar._daodan = 1-float_daodan;
			}
			break;
		case 1003:
			float_jiasu = player._Car3.nJiasu/0.4f;
			if(float_jiasu >= 1f){
				newCar._jiasu = 1f;
			}else{
				newCar._jiasu = float_jiasu;
			}
			float_Maxjiasu = player._Car3.nMaxjiasu/700f;
			if(float_Maxjiasu >= 1f){
				newCar._Maxjiasu = 1f;
			}else{
				newCar._Maxjiasu = float_Maxjiasu;
			}
			float_danqi = player._Car3.nDanQiTime/15f;
			if(float_danqi >= 1f){
				newCar._danqi = 1f;
			}else{
				newCar._danqi = float_danqi;
			}
			float_daodan = player._Car3.nDaoDanTime;
			if(float_daodan <= 0f){
				newCar._daodan = 1f;
			}else{
				newCar._daodan = 1-float_daodan;
			}
			break;
		case 1004:
			float_jiasu = player._Car4.nJiasu/0.4f;
			if(float_jiasu >= 1f){
				newCar._jiasu = 1f;
			}else{
				newCar._jiasu = float_jiasu;
			}
			float_Maxjiasu = player._Car4.nMaxjiasu/700f;
			if(float_Maxjiasu >= 1f){
				newCar._Maxjiasu = 1f;
			}else{
				newCar._Maxjiasu = float_Maxjiasu;
			}
			float_danqi = player._Car4.nDanQiTime/15f;
			if(float_danqi >= 1f){
				newCar._danqi = 1f;
			}else{
				newCar._danqi = float_danqi;
			}
			float_daodan = player._Car4.nDaoDanTime;
			if(float_daodan <= 0f){
				newCar._daodan = 1f;
			}else{
				newCar._daodan = 1-float_daodan;
			}
			break;
		case 1005:
			float_jiasu = player._Car5.nJiasu/0.4f;
			if(float_jiasu >= 1f){
				newCar._jiasu = 1f;
			}else{
				newCar._jiasu = float_jiasu;
			}
			float_Maxjiasu = player._Car5.nMaxjiasu/700f;
			if(float_Maxjiasu >= 1f){
				newCar._Maxjiasu = 1f;
			}else{
				newCar._Maxjiasu = float_Maxjiasu;
			}
			float_danqi = player._Car5.nDanQiTime/15f;
			if(float_danqi >= 1f){
				newCar._danqi = 1f;
			}else{
				newCar._danqi = float_danqi;
			}
			float_daodan = player._Car5.nDaoDanTime;
			if(float_daodan <= 0f){
				newCar._daodan = 1f;
			}else{
				newCar._daodan = 1-float_daodan;
			}
			break;
		case 1006:
			float_jiasu = player._Car6.nJiasu/0.4f;
			if(float_jiasu >= 1f){
				newCar._jiasu = 1f;
			}else{
				newCar._jiasu = float_jiasu;
			}
			float_Maxjiasu = player._Car6.nMaxjiasu/700f;
			if(float_Maxjiasu >= 1f){
				newCar._Maxjiasu = 1f;
			}else{
				newCar._Maxjiasu = float_Maxjiasu;
			}
			float_danqi = player._Car6.nDanQiTime/15f;
			if(float_danqi >= 1f){
				newCar._danqi = 1f;
			}else{
				newCar._danqi = float_danqi;
			}
			float_daodan = player._Car6.nDaoDanTime;
			if(float_daodan <= 0f){
				newCar._daodan = 1f;
			}else{
				newCar._daodan = 1-float_daodan;
			}
			break;
		}
		// Each bar and its mirror get identical 0.2 s forward tweens, from the stored length to
		// the new one.
		float jiasu_from = player._NowData._jiasu;
		float jiasu_to = newCar._jiasu;
		_tiao1Scale.from = new Vector3(jiasu_from,1,0);
		_tiao1Scale.to = new Vector3(jiasu_to,1,1);
		_tiao1Scale.duration = 0.2f;
		_tiao1Scale.PlayForward();
		_tiao5Scale.from = new Vector3(jiasu_from,1,0);
		_tiao5Scale.to = new Vector3(jiasu_to,1,1);
		_tiao5Scale.duration = 0.2f;
		_tiao5Scale.PlayForward();
		float Maxjiasu_from = player._NowData._Maxjiasu;
		float Maxjiasu_to = newCar._Maxjiasu;
		_tiao2Scale.from = new Vector3(Maxjiasu_from,1,0);
		_tiao2Scale.to = new Vector3(Maxjiasu_to,1,1);
		_tiao2Scale.duration = 0.2f;
		_tiao2Scale.PlayForward();
		_tiao6Scale.from = new Vector3(Maxjiasu_from,1,0);
		_tiao6Scale.to = new Vector3(Maxjiasu_to,1,1);
		_tiao6Scale.duration = 0.2f;
		_tiao6Scale.PlayForward();

		float danqi_from = player._NowData._danqi;
		float danqi_to = newCar._danqi;
		_tiao3Scale.from = new Vector3(danqi_from,1,0);
		_tiao3Scale.to = new Vector3(danqi_to,1,1);
		_tiao3Scale.duration = 0.2f;
		_tiao3Scale.PlayForward();
		_tiao7Scale.from = new Vector3(danqi_from,1,0);
		_tiao7Scale.to = new Vector3(danqi_to,1,1);
		_tiao7Scale.duration = 0.2f;
		_tiao7Scale.PlayForward();

		float daodan_from = player._NowData._daodan;
		float daodan_to = newCar._daodan;
		_tiao4Scale.from = new Vector3(daodan_from,1,0);
		_tiao4Scale.to = new Vector3(daodan_to,1,1);
		_tiao4Scale.duration = 0.2f;
		_tiao4Scale.PlayForward();
		_tiao8Scale.from = new Vector3(daodan_from,1,0);
		_tiao8Scale.to = new Vector3(daodan_to,1,1);
		_tiao8Scale.duration = 0.2f;
		_tiao8Scale.PlayForward();

		// _xingji is copied from newCar although this method never sets it, so _NowData._xingji
		// takes whatever CarData starts with.
		player._NowData._xingji = newCar._xingji;
		player._NowData._jiasu = newCar._jiasu;
		player._NowData._Maxjiasu = newCar._Maxjiasu;
		player._NowData._danqi = newCar._danqi;
		player._NowData._daodan = newCar._daodan;
	}
	/// <summary>
	/// from and to carry the same x, so these 0.01 s reverse tweens hold each bar at the length
	/// stored in _NowData instead of animating it.
	/// </summary>
	private void OnInitAction(){
		Player player = Player.GetInstance ();
		float jiasu_from = player._NowData._jiasu;
		float jiasu_to = player._NowData._jiasu;
		_tiao1Scale.from = new Vector3(jiasu_from,1,0);
		_tiao1Scale.to = new Vector3(jiasu_to,1,1);
		_tiao1Scale.duration = 0.01f;
		_tiao1Scale.PlayReverse();
		_tiao5Scale.from = new Vector3(jiasu_from,1,0);
		_tiao5Scale.to = new Vector3(jiasu_to,1,1);
		_tiao5Scale.duration = 0.01f;
		_tiao5Scale.PlayReverse();
		
		float Maxjiasu_from = player._NowData._Maxjiasu;
		float Maxjiasu_to = player._NowData._Maxjiasu;
		_tiao2Scale.from = new Vector3(Maxjiasu_from,1,0);
		_tiao2Scale.to = new Vector3(Maxjiasu_to,1,1);
		_tiao2Scale.duration = 0.01f;
		_tiao2Scale.PlayReverse();
		_tiao6Scale.from = new Vector3(Maxjiasu_from,1,0);
		_tiao6Scale.to = new Vector3(Maxjiasu_to,1,1);
		_tiao6Scale.duration = 0.01f;
		_tiao6Scale.PlayReverse();
		
		float danqi_from = player._NowData._danqi;
		float danqi_to = player._NowData._danqi;
		_tiao3Scale.from = new Vector3(danqi_from,1,0);
		_tiao3Scale.to = new Vector3(danqi_to,1,1);
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse();
		_tiao7Scale.from = new Vector3(danqi_from,1,0);
		_tiao7Scale.to = new Vector3(danqi_to,1,1);
		_tiao7Scale.duration = 0.01f;
		_tiao7Scale.PlayReverse();

		float daodan_from = player._NowData._daodan;
		float daodan_to = player._NowData._daodan;
		_tiao4Scale.from = new Vector3(daodan_from,1,0);
		_tiao4Scale.to = new Vector3(daodan_to,1,1);
		_tiao4Scale.duration = 0.01f;
		_tiao4Scale.PlayReverse();
		_tiao8Scale.from = new Vector3(daodan_from,1,0);
		_tiao8Scale.to = new Vector3(daodan_to,1,1);
		_tiao8Scale.duration = 0.01f;
		_tiao8Scale.PlayReverse();
	}
	/// <summary>
	/// Fills the stat labels from the car returned by RetuenCarDate. Each New value adds one fixed
	/// step to the current stat here and does not come from Player.Upgrade.
	/// </summary>
	void GoldLabel(){
		Player player = Player.GetInstance ();
		CarAttribute car = player.RetuenCarDate ();
		LV_1.text = car.nItemLevel_jiasu.ToString();
		LV_2.text = car.nItemLevel_Maxjiasu.ToString();
		LV_3.text = car.nItemLevel_danqi.ToString();
		LV_4.text = car.nItemLevel_daodan.ToString();

		// Speed shows 100 / (_jiasu / 0.12 * 25), which reduces to 0.48 / _jiasu. For example,
		// _jiasu 0.12 gives 4, and the next step adds 0.002, giving 0.48 / 0.122 ≈ 3.93.
		float jiasu_now = 100/(car._jiasu/0.12f*25);
		// Formatting with "#0.00" and parsing back rounds to two decimals and drops trailing
		// zeros, so 4.00 prints as 4. Both steps use the current culture.
		float jiasu_Now = float.Parse(jiasu_now.ToString("#0.00"));
		Label_Now_1.text = jiasu_Now.ToString();

		float jiasu_new = 100/((car._jiasu+0.002f)/0.12f*25);
		float jiasu_New = float.Parse(jiasu_new.ToString("#0.00"));
		Label_New_1.text = jiasu_New.ToString();

		Label_Now_2.text = (car._Maxjiasu).ToString();
		// The next top-speed step is +3 for levels 1 to 10 and +2 for 11 to 20. Any other level,
		// including 0 or below, gets +1.
		if(car.nItemLevel_Maxjiasu>=1 && car.nItemLevel_Maxjiasu<=10){
			Label_New_2.text = (car._Maxjiasu+3).ToString();
		}else if(car.nItemLevel_Maxjiasu>=11 && car.nItemLevel_Maxjiasu<=20){
			Label_New_2.text = (car._Maxjiasu+2).ToString();
		}else{
			Label_New_2.text = (car._Maxjiasu+1).ToString();
		}

		float danqi_now = car._DanqiTime;
		float danqi_Now = float.Parse(danqi_now.ToString("#0.0"));
		Label_Now_3.text = danqi_Now.ToString();
		// The next danqi time adds 0.1. Both values go through the same format-and-parse rounding,
		// here to one decimal.
		float danqi_new = car._DanqiTime+0.1f;
		float danqi_New = float.Parse(danqi_new.ToString("#0.0"));
		Label_New_3.text = danqi_New.ToString();

		// Missile time is shown as 100 minus the truncated _DaodanTime * 100, so 0.25 shows 100 -
		// 25 = 75; zero or less shows 100.
		int daodan_Now = 0;
		if(car._DaodanTime <= 0f){
			daodan_Now = 100;
		}else{
			daodan_Now = (int)(car._DaodanTime*100);
			daodan_Now = 100-daodan_Now;
		}
		Label_Now_4.text = daodan_Now.ToString();

		int daodan_New = 0;
		// The next value subtracts 0.01 before the same int truncation, and falls back to 100 once
		// that difference reaches zero or below.
		if(car._DaodanTime-0.01f <= 0f){
			daodan_New = 100;
		}else{
			daodan_New = (int)((car._DaodanTime-0.01f)*100);
			daodan_New = 100-daodan_New;
		}
		Label_New_4.text = daodan_New.ToString();
	}
}
