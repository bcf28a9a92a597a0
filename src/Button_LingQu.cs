/*
 * Grants one daily reward per LingQu call, chosen by Player.LQ_day from 0 to 27. Every case calls
 * LQDay(1) and then grants gold, item 1, item 2 or a car flag. Every case also moves the jiangli
 * panel to y −8000 and records the claim with LQtime(1, Getyue) and LQtime(2, GetTian). Finally it
 * refreshes the label for what was granted, or for a car hides _suo when that car is the current
 * Id. An LQ_day outside 0–27 matches no case, and the call does nothing.
 */
using UnityEngine;

public class Button_LingQu : MonoBehaviour {
	public NetState net_wangluo;
	public NetTime net_time;
	public UIPanel jiangli;
	/// <summary>
	/// These three labels are rewritten from Player._gold, _Missile and _Nitrogen right after the
	/// matching grant.
	/// </summary>
	public UILabel gold;
	public UILabel daodan;
	public UILabel danqi;
	/// <summary>
	/// Scaled to zero when a car case grants the car whose number equals play.Id.
	/// </summary>
	public UISprite _suo;
	/// <summary>
	/// Rewards repeat a seven-case pattern: gold, gold, item 1, item 2, gold, gold, car. Gold rises
	/// from 1000 and 2000 up to 140000. Item counts go 1, 5, 10, 15 by week, and the cars are 1002
	/// to 1005.
	/// </summary>
	public void LingQu()
	{
		Player play = Player.GetInstance();
		// Example: LQ_day 16 is position 2 of its week (16 mod 7 = 2), so it grants 10 of item 1
		// and updates daodan.
		switch (play.LQ_day) {
		case 0:
			play.LQDay(1);
			play.AddGold(1000);
			// Moves jiangli to y −8000 in its parent's space, far below where it started.
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			// Every case stores Getyue under LQtime slot 1 and GetTian under slot 2, after the
			// grant.
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			// Read after AddGold so the label shows the new total.
			gold.text=play._gold.ToString();
			break;
		case 1:
			play.LQDay(1);
			play.AddGold(2000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 2:
			play.LQDay(1);
			// Item type 1 is the count reflected through _Missile in daodan.
			play.SetItemNum(1,1);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			daodan.text=play._Missile.ToString();
			break;
		case 3:
			play.LQDay(1);
			// Item type 2 pairs with _Nitrogen in danqi.
			play.SetItemNum(2,1);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			danqi.text=play._Nitrogen.ToString();
			break;
		case 4:
			play.LQDay(1);
			play.AddGold(10000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 5:
			play.LQDay(1);
			play.AddGold(20000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 6:
			play.LQDay(1);
			// Car cases change no label; _suo is hidden only if the granted car 1002 is the
			// current Id.
			play.SetCarBool(1002);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			play.SetCarBool(1002);
			if(play.Id==1002)
			{
				_suo.transform.localScale = new Vector3(0, 0, 0);
			}
			break;
		case 7:
			play.LQDay(1);
			play.AddGold(30000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 8:
			play.LQDay(1);
			play.AddGold(40000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 9:
			play.LQDay(1);
			play.SetItemNum(1,5);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			daodan.text=play._Missile.ToString();
			break;
		case 10:
			play.LQDay(1);
			play.SetItemNum(2,5);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			danqi.text=play._Nitrogen.ToString();
			break;
		case 11:
			play.LQDay(1);
			play.AddGold(50000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 12:
			play.LQDay(1);
			play.AddGold(60000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 13:
			play.LQDay(1);
			// Second car step, granting 1003.
			play.SetCarBool(1003);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			play.SetCarBool(1003);
			if(play.Id==1003)
			{
				_suo.transform.localScale = new Vector3(0, 0, 0);
			}
			break;
		case 14:
			play.LQDay(1);
			play.AddGold(70000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 15:
			play.LQDay(1);
			play.AddGold(80000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 16:
			play.LQDay(1);
			play.SetItemNum(1,10);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			daodan.text=play._Missile.ToString();
			break;
		case 17:
			play.LQDay(1);
			play.SetItemNum(2,10);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			danqi.text=play._Nitrogen.ToString();
			break;
		case 18:
			play.LQDay(1);
			play.AddGold(90000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 19:
			play.LQDay(1);
			play.AddGold(100000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 20:
			play.LQDay(1);
			// Third car step, granting 1004.
			play.SetCarBool(1004);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			play.SetCarBool(1004);
			if(play.Id==1004)
			{
				_suo.transform.localScale = new Vector3(0, 0, 0);
			}
			break;
		case 21:
			play.LQDay(1);
			play.AddGold(110000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 22:
			play.LQDay(1);
			play.AddGold(120000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 23:
			play.LQDay(1);
			play.SetItemNum(1,15);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			daodan.text=play._Missile.ToString();
			break;
		case 24:
			play.LQDay(1);
			play.SetItemNum(2,15);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			danqi.text=play._Nitrogen.ToString();
			break;
		case 25:
			play.LQDay(1);
			play.AddGold(130000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 26:
			play.LQDay(1);
			play.AddGold(140000);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			gold.text=play._gold.ToString();
			break;
		case 27:
			play.LQDay(1);
			// Last case: LQ_day values from 28 upward fall through the switch with no grant and no
			// LQtime record.
			play.SetCarBool(1005);
			jiangli.transform.localPosition = new Vector3(0, -8000, 0);
			play.LQtime(1,play.Getyue);
			play.LQtime(2,play.GetTian);
			play.SetCarBool(1005);
			if(play.Id==1005)
			{
				_suo.transform.localScale = new Vector3(0, 0, 0);
			}
			break;
		}
	}
}
