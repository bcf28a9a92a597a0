/*
 * Drives a six-car selection screen. It reads the saved car id (1001 to 1006) from a
 * GameDataManager on the same GameObject, turns that car's four stats from Player into bar lengths
 * capped at 1, and shows only that car's model, logo and lock-dependent widgets. Start lays out
 * the screen once from saved data. OnZhuoButton and OnYouButton step the id forward or back with
 * wrap-around, update Player, refresh the screen and save. The bar values are shared through
 * Player's _NowData: SetShuXing tweens each bar from the stored value to the new car's value and
 * then overwrites _NowData, and OnInitAction runs 0.2 s later against those stored values.
 */
using UnityEngine;

/// <summary>
/// Expects a GameDataManager component on the same GameObject; every entry point fetches it with
/// GetComponent and calls Load before reading gameData. None of the screen logic works without that
/// component.
/// </summary>
public class GenghuanCar : MonoBehaviour
{
	/// <summary>
	/// Models for cars 1001 through 1006 in that order. The selected one gets its own local
	/// position and the other five are moved to (0, 200, 0).
	/// </summary>
	public Transform Car_1;
	public Transform Car_2;
	public Transform Car_3;
	public Transform Car_4;
	public Transform Car_5;
	public Transform Car_6;

	/// <summary>
	/// Four stat bars whose x scale is the bar length. _tiao1 comes from nJiasu, _tiao2 from
	/// nMaxjiasu, _tiao3 from nDanQiTime and _tiao4 from nDaoDanTime, each capped at 1.
	/// </summary>
	public UISprite _tiao1;
	public UISprite _tiao2;
	public UISprite _tiao3;
	public UISprite _tiao4;

	/// <summary>
	/// Sprite whose spriteName is swapped to the selected car's logo entry.
	/// </summary>
	public UISprite _biaoti;
	/// <summary>
	/// Shown (scale 1) only when the selected car's lock flag is false; car 1001 never shows it.
	/// </summary>
	public UISprite _suo;

	/// <summary>
	/// Tweens on the x scale of the four bars. SetShuXing plays them forward over 0.2 s, and
	/// OnInitAction plays them in reverse over 0.01 s.
	/// </summary>
	public TweenScale _tiao1Scale;
	public TweenScale _tiao2Scale;
	public TweenScale _tiao3Scale;
	public TweenScale _tiao4Scale;

	/// <summary>
	/// Shown for car 1001 and for any car whose lock flag is true, hidden otherwise.
	/// </summary>
	public UISprite _XuanzeGuanka;

	/// <summary>
	/// Shown only for a car whose lock flag is false, alongside _gold, which holds that car's price
	/// as a fixed string per id from 1002 upward.
	/// </summary>
	public UISprite _GoumaiCar;
	public UILabel _gold;

	/// <summary>
	/// This pair always toggles opposite to each other: _Gaizhuang_yes is shown with the unlocked
	/// set and sprite_jinbigoumai with the locked set.
	/// </summary>
	public UISprite _Gaizhuang_yes;
	public UISprite sprite_jinbigoumai;

	/// <summary>
	/// Builds the screen once from the saved id. Unlike the button path, it writes the bar lengths
	/// directly without a tween and stores them in Player._NowData, where later tweens start from.
	/// An id outside 1001..1006 matches no branch, so every widget keeps its scene layout and
	/// _NowData is left untouched.
	/// </summary>
	void Start ()
	{
		GameDataManager _GameDataManager = gameObject.GetComponent<GameDataManager> ();
		_GameDataManager.Load ();

		// Car 1001 has no lock flag. It always gets the unlocked widget set, and _gold is not
		// written for it.
		if (_GameDataManager.gameData._id == 1001) {

			Player play = Player.GetInstance ();
		
			// Raw ratios before capping; the Bar* locals below hold the capped values that are
			// displayed and stored.
			float jiasu = 0;
			float Maxjiasu = 0;
			float dantime = 0;
			float daodantime = 0;

			float Barjiasu = 0;
			float BarMaxjiasu = 0;
			float Bardanti = 0;
			float Bardaodan = 0;
		
		
			// Acceleration bar is nJiasu relative to 0.4, capped at 1 but not floored. For example
			// 0.3 / 0.4 = 0.75 is kept, while 0.5 / 0.4 = 1.25 becomes 1.
			jiasu = play._Car1.nJiasu / 0.4f;
			if (jiasu >= 1) {
				Barjiasu = 1;
			} else {
				Barjiasu = jiasu;
			}
		
			// Top-speed bar is nMaxjiasu relative to 700. For example 350 gives 0.5, and 700 or
			// more gives 1.
			Maxjiasu = play._Car1.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				BarMaxjiasu = 1;
			} else {
				BarMaxjiasu = Maxjiasu;
			}

			// nDanQiTime relative to 15, capped at 1. For example 6 gives 0.4, and 15 or more
			// gives 1.
			dantime = play._Car1.nDanQiTime / 15f;
			if (dantime >= 1) {
				Bardanti = 1;
			} else {
				Bardanti = dantime;
			}

			// This stat is not divided. A positive nDaoDanTime is subtracted from 1 (0.3 gives
			// 0.7), so a larger value gives a shorter bar, and zero or below gives a full bar.
			daodantime = play._Car1.nDaoDanTime;
			if (daodantime <= 0) {
				Bardaodan = 1;
			} else {
				Bardaodan = 1 - daodantime;
			}
			
			// Written to the shared Player._NowData because SetShuXing reads these as the starting
			// point of each bar's tween. Without them, the first switch would animate from
			// whatever _NowData held before.
			play._NowData._jiasu = Barjiasu;
			play._NowData._Maxjiasu = BarMaxjiasu;
			play._NowData._danqi = Bardanti;
			play._NowData._daodan = Bardaodan;
		
		
			// Only x is scaled, so just the width of each bar changes.
			_tiao1.transform.localScale = new Vector3 (Barjiasu, 1, 1);
			_tiao2.transform.localScale = new Vector3 (BarMaxjiasu, 1, 1);
			_tiao3.transform.localScale = new Vector3 (Bardanti, 1, 1);
			_tiao4.transform.localScale = new Vector3 (Bardaodan, 1, 1);
		
			// Must match a sprite name in the widget's atlas for the title to render.
			_biaoti.spriteName = "logo_TT";

			//车辆涂装_yes_sprit
			_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
			// Zero scale hides a widget and one shows it. For 1001 the unlocked arrangement is
			// applied unconditionally.
			sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			_suo.transform.localScale = new Vector3 (0, 0, 0);
			_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
			_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
			// Each car has its own offsets for the selected position.
			Car_1.transform.localPosition = new Vector3 (0.28f, 0.27f, 1.05f);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
		} else if (_GameDataManager.gameData._id == 1002) {
			Player play = Player.GetInstance ();

			float jiasu = 0;
			float Maxjiasu = 0;
			float dantime = 0;
			float daodantime = 0;
			
			float Barjiasu = 0;
			float BarMaxjiasu = 0;
			float Bardanti = 0;
			float Bardaodan = 0;
			
			
			jiasu = play._Car2.nJiasu / 0.4f;
			if (jiasu >= 1) {
				Barjiasu = 1;
			} else {
				Barjiasu = jiasu;
			}
			
			Maxjiasu = play._Car2.nMaxjiasu / 700f ;
			if (Maxjiasu >= 1) {
				BarMaxjiasu = 1;
			} else {
				BarMaxjiasu = Maxjiasu;
			}
			
			dantime = play._Car2.nDanQiTime / 15f;
			if (dantime >= 1) {
				Bardanti = 1;
			} else {
				Bardanti = dantime;
			}
			
			daodantime = play._Car2.nDaoDanTime;
			if (daodantime <= 0) {
				Bardaodan = 1;
			} else {
				Bardaodan = 1 - daodantime;
			}
			
			play._NowData._jiasu = Barjiasu;
			play._NowData._Maxjiasu = BarMaxjiasu;
			play._NowData._danqi = Bardanti;
			play._NowData._daodan = Bardaodan;
			
			_tiao1.transform.localScale = new Vector3 (Barjiasu, 1, 1);
			_tiao2.transform.localScale = new Vector3 (BarMaxjiasu, 1, 1);
			_tiao3.transform.localScale = new Vector3 (Bardanti, 1, 1);
			_tiao4.transform.localScale = new Vector3 (Bardaodan, 1, 1);

			// The logo and model placement are set regardless of the lock state; only the widgets
			// below depend on Carlock_two.
			_biaoti.spriteName = "logo_baoshijie";
			Car_2.transform.localPosition = new Vector3 (0.28f, 0.28f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			// With Carlock_two true the unlocked set is shown; when it is false the locked set
			// appears with the buy widgets and price.
			if (_GameDataManager.gameData.Carlock_two) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
				// For 1002, Start writes _gold only in the locked branch. The later cars write it
				// before the lock check, so their price text is set whether or not they are
				// locked.
				_gold.text = "60000";
			}


		} else if (_GameDataManager.gameData._id == 1003) {
			Player play = Player.GetInstance ();

			float jiasu = 0;
			float Maxjiasu = 0;
			float dantime = 0;
			float daodantime = 0;
			
			float Barjiasu = 0;
			float BarMaxjiasu = 0;
			float Bardanti = 0;
			float Bardaodan = 0;
			
			
			// Cars 1003 to 1006 repeat the same formulas against _Car3 to _Car6. Changing a scale
			// constant means editing all six branches here and all six cases in SetShuXing to keep
			// the bars consistent.
			jiasu = play._Car3.nJiasu / 0.4f;
			if (jiasu >= 1) {
				Barjiasu = 1;
			} else {
				Barjiasu = jiasu;
			}
			
			Maxjiasu = play._Car3.nMaxjiasu /  700f;
			if (Maxjiasu >= 1) {
				BarMaxjiasu = 1;
			} else {
				BarMaxjiasu = Maxjiasu;
			}
			
			dantime = play._Car3.nDanQiTime / 15f;
			if (dantime >= 1) {
				Bardanti = 1;
			} else {
				Bardanti = dantime;
			}
			
			daodantime = play._Car3.nDaoDanTime;
			if (daodantime <= 0) {
				Bardaodan = 1;
			} else {
				Bardaodan = 1 - daodantime;
			}
			
			play._NowData._jiasu = Barjiasu;
			play._NowData._Maxjiasu = BarMaxjiasu;
			play._NowData._danqi = Bardanti;
			play._NowData._daodan = Bardaodan;
			
			
			_tiao1.transform.localScale = new Vector3 (Barjiasu, 1, 1);
			_tiao2.transform.localScale = new Vector3 (BarMaxjiasu, 1, 1);
			_tiao3.transform.localScale = new Vector3 (Bardanti, 1, 1);
			_tiao4.transform.localScale = new Vector3 (Bardaodan, 1, 1);
		
			_biaoti.spriteName = "logo_hummer";
			// Price is set before the lock check, so the label holds it even when _GoumaiCar is
			// hidden.
			_gold.text = "120000";

			Car_3.transform.localPosition = new Vector3 (0.6f, 0.19f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			// Carlock_three plays the same role for 1003 as Carlock_two does for 1002.
			if (_GameDataManager.gameData.Carlock_three) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1004) {
			Player play = Player.GetInstance ();

			float jiasu = 0;
			float Maxjiasu = 0;
			float dantime = 0;
			float daodantime = 0;
			
			float Barjiasu = 0;
			float BarMaxjiasu = 0;
			float Bardanti = 0;
			float Bardaodan = 0;
			
			
			jiasu = play._Car4.nJiasu / 0.4f;
			if (jiasu >= 1) {
				Barjiasu = 1;
			} else {
				Barjiasu = jiasu;
			}
			
			Maxjiasu = play._Car4.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				BarMaxjiasu = 1;
			} else {
				BarMaxjiasu = Maxjiasu;
			}
			
			dantime = play._Car4.nDanQiTime / 15f;
			if (dantime >= 1) {
				Bardanti = 1;
			} else {
				Bardanti = dantime;
			}
			
			daodantime = play._Car4.nDaoDanTime;
			if (daodantime <= 0) {
				Bardaodan = 1;
			} else {
				Bardaodan = 1 - daodantime;
			}
			
			play._NowData._jiasu = Barjiasu;
			play._NowData._Maxjiasu = BarMaxjiasu;
			play._NowData._danqi = Bardanti;
			play._NowData._daodan = Bardaodan;
			
			
			_tiao1.transform.localScale = new Vector3 (Barjiasu, 1, 1);
			_tiao2.transform.localScale = new Vector3 (BarMaxjiasu, 1, 1);
			_tiao3.transform.localScale = new Vector3 (Bardanti, 1, 1);
			_tiao4.transform.localScale = new Vector3 (Bardaodan, 1, 1);
			
			
			_biaoti.spriteName = "logo_audiu";
			_gold.text = "180000";

			Car_4.transform.localPosition = new Vector3 (0.5f, 0.26f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			// Carlock_four gates car 1004 the same way.
			if (_GameDataManager.gameData.Carlock_four) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1005) {
			Player play = Player.GetInstance ();

			float jiasu = 0;
			float Maxjiasu = 0;
			float dantime = 0;
			float daodantime = 0;
			
			float Barjiasu = 0;
			float BarMaxjiasu = 0;
			float Bardanti = 0;
			float Bardaodan = 0;
			
			
			jiasu = play._Car5.nJiasu / 0.4f;
		
			if (jiasu >= 1) {
				Barjiasu = 1;
			} else {
				Barjiasu = jiasu;
			}
			
			Maxjiasu = play._Car5.nMaxjiasu / 700f;
		
			if (Maxjiasu >= 1) {
				BarMaxjiasu = 1;
			} else {
				BarMaxjiasu = Maxjiasu;
			}
			
			dantime = play._Car5.nDanQiTime / 15f;
		 
			if (dantime >= 1) {
				Bardanti = 1;
			} else {
				Bardanti = dantime;
			}
			
			daodantime = play._Car5.nDaoDanTime;
			if (daodantime <= 0) {
				Bardaodan = 1;
			} else {
				Bardaodan = 1 - daodantime;
			}
			
			play._NowData._jiasu = Barjiasu;
			play._NowData._Maxjiasu = BarMaxjiasu;
			play._NowData._danqi = Bardanti;
			play._NowData._daodan = Bardaodan;
			
			
			_tiao1.transform.localScale = new Vector3 (Barjiasu, 1, 1);
			_tiao2.transform.localScale = new Vector3 (BarMaxjiasu, 1, 1);
			_tiao3.transform.localScale = new Vector3 (Bardanti, 1, 1);
			_tiao4.transform.localScale = new Vector3 (Bardaodan, 1, 1);
			
			_biaoti.spriteName = "logo_lanbo";
			_gold.text = "240000";

			Car_5.transform.localPosition = new Vector3 (0.4f, 0.221f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			// Carlock_five gates car 1005 the same way.
			if (_GameDataManager.gameData.Carlock_five) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);

			}

		} else if (_GameDataManager.gameData._id == 1006) {
			Player play = Player.GetInstance ();

			float jiasu = 0;
			float Maxjiasu = 0;
			float dantime = 0;
			float daodantime = 0;
			
			float Barjiasu = 0;
			float BarMaxjiasu = 0;
			float Bardanti = 0;
			float Bardaodan = 0;
			
			
			jiasu = play._Car6.nJiasu / 0.4f;
			
			if (jiasu >= 1) {
				Barjiasu = 1;
			} else {
				Barjiasu = jiasu;
			}
			
			Maxjiasu = play._Car6.nMaxjiasu / 700f;
			
			if (Maxjiasu >= 1) {
				BarMaxjiasu = 1;
			} else {
				BarMaxjiasu = Maxjiasu;
			}
			
			dantime = play._Car6.nDanQiTime / 15f;
			
			if (dantime >= 1) {
				Bardanti = 1;
			} else {
				Bardanti = dantime;
			}
			
			daodantime = play._Car6.nDaoDanTime;
			if (daodantime <= 0) {
				Bardaodan = 1;
			} else {
				Bardaodan = 1 - daodantime;
			}
			
			play._NowData._jiasu = Barjiasu;
			play._NowData._Maxjiasu = BarMaxjiasu;
			play._NowData._danqi = Bardanti;
			play._NowData._daodan = Bardaodan;
			
			
			_tiao1.transform.localScale = new Vector3 (Barjiasu, 1, 1);
			_tiao2.transform.localScale = new Vector3 (BarMaxjiasu, 1, 1);
			_tiao3.transform.localScale = new Vector3 (Bardanti, 1, 1);
			_tiao4.transform.localScale = new Vector3 (Bardaodan, 1, 1);
			
			_biaoti.spriteName = "logo_falali";
			_gold.text = "300000";

			Car_6.transform.localPosition = new Vector3 (0.5f, 0.224f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			// Carlock_six gates car 1006. After this branch there is no fallback, so any other id
			// changes nothing.
			if (_GameDataManager.gameData.Carlock_six) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}
		}
	}

	/// <summary>
	/// Steps forward to the next car id, wrapping from CarMax back to 1001, then refreshes the bars
	/// and widgets and saves. For example, with CarMax 1006, id 1004 becomes 1005 and 1006 becomes
	/// 1001. An id already above CarMax is left unchanged, but the screen is still refreshed and
	/// the data saved.
	/// </summary>
	public void OnZhuoButton ()
	{
		// Invoke finds the method by its name string, so renaming OnInitAction without updating
		// this string stops the call. The 0.2 s delay places it after SetShuXing, called below in
		// this same method, has already stored the new values.
		Invoke ("OnInitAction", 0.2f);
		
		GameDataManager _GameDataManager = gameObject.GetComponent<GameDataManager> ();
		// Reload so the step starts from the persisted id rather than a copy held elsewhere.
		_GameDataManager.Load ();
		
		int nowId = _GameDataManager.gameData._id;
		// Upper end of the id range; the wrap-around depends on ids running consecutively from
		// 1001 to this value.
		int Max = _GameDataManager.gameData.CarMax;
		if (nowId < Max) {
			_GameDataManager.gameData._id = nowId + 1;
			// gameData._id and Player's car id are set together. SetShuXing picks the car from
			// play.Id, while the layout code below uses gameData._id, so the two must agree.
			Player.GetInstance ().SetPlayerCarId (nowId + 1);
		} else if (nowId == Max) {
			_GameDataManager.gameData._id = 1001;
			Player.GetInstance ().SetPlayerCarId (1001);
		}
		
		// Must run after the id change: it tweens from the previous car's stored values to the new
		// car's values, then stores the new ones.
		SetShuXing ();
		
		// Same per-id layout as Start, without the bar and _NowData writes, which SetShuXing has
		// already done. Car 1001 again gets the unlocked set unconditionally.
		if (_GameDataManager.gameData._id == 1001) {
			Car_1.transform.localPosition = new Vector3 (0.27f, 0.27f, 1.05f);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_TT";
			_suo.transform.localScale = new Vector3 (0, 0, 0);
			_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
			_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
			//车辆涂装_yes_sprit
			_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
			sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
		} else if (_GameDataManager.gameData._id == 1002) {
			Car_2.transform.localPosition = new Vector3 (0.28f, 0.28f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_baoshijie";
			// Unlike Start, the price for 1002 is written before the lock check.
			_gold.text = "60000";
			if (_GameDataManager.gameData.Carlock_two) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1003) {
			Car_3.transform.localPosition = new Vector3 (0.6f, 0.19f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_hummer";
			_gold.text = "120000";
			if (_GameDataManager.gameData.Carlock_three) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1004) {
			Car_4.transform.localPosition = new Vector3 (0.5f, 0.26f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_audiu";
			_gold.text = "180000";

			if (_GameDataManager.gameData.Carlock_four) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}
		} else if (_GameDataManager.gameData._id == 1005) {
			Car_5.transform.localPosition = new Vector3 (0.4f, 0.221f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_lanbo";
			_gold.text = "240000";
			if (_GameDataManager.gameData.Carlock_five) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1006) {
			Car_6.transform.localPosition = new Vector3 (0.5f, 0.224f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_falali";
			_gold.text = "300000";

			if (_GameDataManager.gameData.Carlock_six) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}
		}

		// Persists the stepped _id; the lock flags are only read here, never changed.
		_GameDataManager.Save ();
	}

	/// <summary>
	/// Mirror of OnZhuoButton that steps backward. Any id above 1001 drops by one, and 1001 wraps
	/// to CarMax, so with CarMax 1006, 1001 becomes 1006. Refresh, layout and save follow the same
	/// order as in OnZhuoButton.
	/// </summary>
	public void OnYouButton ()
	{
		Invoke ("OnInitAction", 0.2f);
		GameDataManager _GameDataManager = gameObject.GetComponent<GameDataManager> ();
		
		_GameDataManager.Load ();
		
		// Holds the id from before the step; the new id is read back from gameData below.
		int nowId = _GameDataManager.gameData._id;
		int Max = _GameDataManager.gameData.CarMax;
		if (nowId > 1001) {
			_GameDataManager.gameData._id = nowId - 1;
			Player.GetInstance ().SetPlayerCarId (nowId - 1);
		} else if (nowId == 1001) {
			_GameDataManager.gameData._id = Max;
			Player.GetInstance ().SetPlayerCarId (Max);
		}
		
		// Logs nowId, which still holds the previous id, not the newly selected one.
		print ("当前车辆ID =" + nowId);
		
		// Runs after SetPlayerCarId so play.Id already names the new car when the stats are looked
		// up.
		SetShuXing ();
		
		// Identical per-id layout to OnZhuoButton. Changes to positions, logos, prices or lock
		// handling must be made in Start, OnZhuoButton and here alike.
		if (_GameDataManager.gameData._id == 1001) {
			Car_1.transform.localPosition = new Vector3 (0.27f, 0.27f, 1.05f);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_TT";
			_suo.transform.localScale = new Vector3 (0, 0, 0);
			_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
			_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
			//车辆涂装_yes_sprit
			_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
			sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
		} else if (_GameDataManager.gameData._id == 1002) {
			Car_2.transform.localPosition = new Vector3 (0.28f, 0.28f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_baoshijie";
			_gold.text = "60000";
			if (_GameDataManager.gameData.Carlock_two) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1003) {
			Car_3.transform.localPosition = new Vector3 (0.6f, 0.19f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_hummer";
			_gold.text = "120000";
			if (_GameDataManager.gameData.Carlock_three) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1004) {
			Car_4.transform.localPosition = new Vector3 (0.5f, 0.26f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_audiu";
			_gold.text = "180000";
			if (_GameDataManager.gameData.Carlock_four) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1005) {
			Car_5.transform.localPosition = new Vector3 (0.4f, 0.221f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_6.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_lanbo";
			_gold.text = "240000";
		
			if (_GameDataManager.gameData.Carlock_five) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		} else if (_GameDataManager.gameData._id == 1006) {
			Car_6.transform.localPosition = new Vector3 (0.5f, 0.224f, 1.05f);
			Car_1.transform.localPosition = new Vector3 (0, 200, 0);
			Car_2.transform.localPosition = new Vector3 (0, 200, 0);
			Car_3.transform.localPosition = new Vector3 (0, 200, 0);
			Car_4.transform.localPosition = new Vector3 (0, 200, 0);
			Car_5.transform.localPosition = new Vector3 (0, 200, 0);
			_biaoti.spriteName = "logo_falali";
			_gold.text = "300000";
		
			if (_GameDataManager.gameData.Carlock_six) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_XuanzeGuanka.transform.localScale = new Vector3 (1, 1, 1);
				_GoumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (1, 1, 1);
				sprite_jinbigoumai.transform.localScale = new Vector3 (0, 0, 0);
			} else {
				_suo.transform.localScale = new Vector3 (1, 1, 1);
				_XuanzeGuanka.transform.localScale = new Vector3 (0, 0, 0);
				_GoumaiCar.transform.localScale = new Vector3 (1, 1, 1);
				//车辆涂装_yes_sprit
				_Gaizhuang_yes.transform.localScale = new Vector3 (0, 0, 0);
				sprite_jinbigoumai.transform.localScale = new Vector3 (1, 1, 1);
			}

		}

		// Saves the stepped id so that Start restores this car on the next load.
		_GameDataManager.Save ();
		
	}

	/// <summary>
	/// Runs 0.2 s after either button, by which time SetShuXing's 0.2 s forward tweens have had
	/// their full duration. Both ends of each tween come from _NowData, which SetShuXing already
	/// set to the new car, so the x scale stays at the stored value. The from vector uses z = 0 and
	/// the to vector z = 1.
	/// </summary>
	void OnInitAction ()
	{
		Player play = Player.GetInstance ();
		
		//进度条
		float NowBarJiaSu = play._NowData._jiasu;
		// Both locals read the same field, so from and to share one x value.
		float EndBarJiasu = play._NowData._jiasu;
		_tiao1Scale.from = new Vector3 (NowBarJiaSu, 1, 0);
		_tiao1Scale.to = new Vector3 (EndBarJiasu, 1, 1);
		// A very short duration makes the reverse play complete almost immediately.
		_tiao1Scale.duration = 0.01f;
		// PlayReverse runs the tween from its to end back toward its from end.
		_tiao1Scale.PlayReverse ();
		
		// The same pattern repeats for the other three bars with their own _NowData fields.
		float NowBarMaxJiaSu = play._NowData._Maxjiasu;
		float EndBarMaxJiaSu = play._NowData._Maxjiasu;
		_tiao2Scale.from = new Vector3 (NowBarMaxJiaSu, 1, 0);
		_tiao2Scale.to = new Vector3 (EndBarMaxJiaSu, 1, 1);
		_tiao2Scale.duration = 0.01f;
		_tiao2Scale.PlayReverse ();
		
		float NowBarDanTime = play._NowData._danqi;
		float EndBarDanTime = play._NowData._danqi;
		_tiao3Scale.from = new Vector3 (NowBarDanTime, 1, 0);
		_tiao3Scale.to = new Vector3 (EndBarDanTime, 1, 1);
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse ();
		
		float NowBarDaoDanTime = play._NowData._daodan;
		float EndBarDaoDanTime = play._NowData._daodan;
		_tiao4Scale.from = new Vector3 (NowBarDaoDanTime, 1, 0);
		_tiao4Scale.to = new Vector3 (EndBarDaoDanTime, 1, 1);
		_tiao4Scale.duration = 0.01f;
		_tiao4Scale.PlayReverse ();
	}

	/// <summary>
	/// Animates the bars from the previous car's stats to those of play.Id, then records the new
	/// stats in _NowData. Order matters: the tween start values are read from _NowData before the
	/// final block overwrites it. Moving that block earlier would make every tween start and end at
	/// the same value.
	/// </summary>
	void SetShuXing ()
	{
		Player play = Player.GetInstance ();

		//进度条
		float NowBarJiaSu = play._NowData._jiasu;
		float NowBarMaxJiaSu = play._NowData._Maxjiasu;
		float NowBarDanTime = play._NowData._danqi;
		float NowBarDaoDanTime = play._NowData._daodan;
		
		// Snaps the bars to the stored previous values, so each bar sits at its tween's start
		// value when the tween begins.
		_tiao1.transform.localScale = new Vector3 (NowBarJiaSu, 1, 1);
		_tiao2.transform.localScale = new Vector3 (NowBarMaxJiaSu, 1, 1);
		_tiao3.transform.localScale = new Vector3 (NowBarDanTime, 1, 1);
		_tiao4.transform.localScale = new Vector3 (NowBarDaoDanTime, 1, 1);

		CarData _NowCar;
		// A fresh CarData on each call. Any field a case does not set keeps CarData's initial
		// value, and _xingji is never set here, so the copy at the end writes that initial value
		// into _NowData.
		_NowCar = new CarData();

		float daodantime = 0;
		float jiasu = 0;
		float Maxjiasu = 0;
		float dantime = 0;

		// Stats are chosen by play.Id, not gameData._id. An id outside 1001..1006 matches no case,
		// so _NowCar's initial values become both the tween targets and the stored values.
		switch (play.Id) {
		case (1001):
			// Same formulas as in Start: nJiasu / 0.4, nMaxjiasu / 700 and nDanQiTime / 15, each
			// capped at 1. The last bar is 1 - nDaoDanTime, with a full bar at zero or below.
			jiasu = play._Car1.nJiasu / 0.4f;
			
			if (jiasu >= 1) {
				_NowCar._jiasu = 1f;
			} else {
				_NowCar._jiasu = jiasu;
			}
			
			Maxjiasu = play._Car1.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				_NowCar._Maxjiasu = 1f;
			} else {
				_NowCar._Maxjiasu = Maxjiasu;
			}
			
			dantime = play._Car1.nDanQiTime / 15f;
			if (dantime >= 1) {
				_NowCar._danqi = 1;
			} else {
				_NowCar._danqi = dantime;
			}
			
			daodantime = play._Car1.nDaoDanTime;
			if (daodantime <= 0) {
				_NowCar._daodan = 1;
			} else {
				_NowCar._daodan = 1 - daodantime;
			}
			break;
		// Car 1002 reads _Car2 with the same formulas.
		case (1002):
			jiasu = play._Car2.nJiasu / 0.4f;

			if (jiasu >= 1) {
				_NowCar._jiasu = 1f;
			} else {
				_NowCar._jiasu = jiasu;
			}

			Maxjiasu = play._Car2.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				_NowCar._Maxjiasu = 1f;
			} else {
				_NowCar._Maxjiasu = Maxjiasu;
			}

			dantime = play._Car2.nDanQiTime / 15f;
			if (dantime >= 1) {
				_NowCar._danqi = 1;
			} else {
				_NowCar._danqi = dantime;
			}

			daodantime = play._Car2.nDaoDanTime;
			if (daodantime <= 0) {
				_NowCar._daodan = 1;
			} else {
				_NowCar._daodan = 1 - daodantime;
			}
			break;
		// Cases 1003 to 1006 differ only in the _CarN they read.
		case (1003):	
			jiasu = play._Car3.nJiasu / 0.4f;

			if (jiasu >= 1) {
				_NowCar._jiasu = 1f;
			} else {
				_NowCar._jiasu = jiasu;
			}

			Maxjiasu = play._Car3.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				_NowCar._Maxjiasu = 1f;
			} else {
				_NowCar._Maxjiasu = Maxjiasu;
			}

			dantime = play._Car3.nDanQiTime / 15f;
			if (dantime >= 1) {
				_NowCar._danqi = 1;
			} else {
				_NowCar._danqi = dantime;
			}

			daodantime = play._Car3.nDaoDanTime;
			if (daodantime <= 0) {
				_NowCar._daodan = 1;
			} else {
				_NowCar._daodan = 1 - daodantime;
			}
			break;
		case (1004):
			jiasu = play._Car4.nJiasu / 0.4f;

			if (jiasu >= 1) {
				_NowCar._jiasu = 1f;
			} else {
				_NowCar._jiasu = jiasu;
			}

			Maxjiasu = play._Car4.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				_NowCar._Maxjiasu = 1f;
			} else {
				_NowCar._Maxjiasu = Maxjiasu;
			}

			dantime = play._Car4.nDanQiTime / 15f;
			if (dantime >= 1) {
				_NowCar._danqi = 1;
			} else {
				_NowCar._danqi = dantime;
			}

			daodantime = play._Car4.nDaoDanTime;
			if (daodantime <= 0) {
				_NowCar._daodan = 1;
			} else {
				_NowCar._daodan = 1 - daodantime;
			}
			break;
		case (1005):
			jiasu = play._Car5.nJiasu / 0.4f;

			if (jiasu >= 1) {
				_NowCar._jiasu = 1f;
			} else {
				_NowCar._jiasu = jiasu;
			}

			Maxjiasu = play._Car5.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				_NowCar._Maxjiasu = 1f;
			} else {
				_NowCar._Maxjiasu = Maxjiasu;
			}

			dantime = play._Car5.nDanQiTime / 15f;
			if (dantime >= 1) {
				_NowCar._danqi = 1;
			} else {
				_NowCar._danqi = dantime;
			}

			daodantime = play._Car5.nDaoDanTime;
			if (daodantime <= 0) {
				_NowCar._daodan = 1;
			} else {
				_NowCar._daodan = 1 - daodantime;
			}
			break;
		case (1006):
			jiasu = play._Car6.nJiasu / 0.4f;

			if (jiasu >= 1) {
				_NowCar._jiasu = 1f;
			} else {
				_NowCar._jiasu = jiasu;
			}

			Maxjiasu = play._Car6.nMaxjiasu / 700f;
			if (Maxjiasu >= 1) {
				_NowCar._Maxjiasu = 1f;
			} else {
				_NowCar._Maxjiasu = Maxjiasu;
			}

			dantime = play._Car6.nDanQiTime / 15f;
			if (dantime >= 1) {
				_NowCar._danqi = 1;
			} else {
				_NowCar._danqi = dantime;
			}

			daodantime = play._Car6.nDaoDanTime;
			if (daodantime <= 0) {
				_NowCar._daodan = 1;
			} else {
				_NowCar._daodan = 1 - daodantime;
			}
			break;
		}


		//进度条
		float NowBarJiaSu11 = play._NowData._jiasu;
		
		// Tween target is the new car's value. For example, switching from a car stored at 0.75 to
		// one with nJiasu 0.5 (1.25, capped to 1) animates the acceleration bar from 0.75 to 1.
		float EndBarJiasu1 = _NowCar._jiasu;
		_tiao1Scale.from = new Vector3 (NowBarJiaSu11, 1, 0);
		_tiao1Scale.to = new Vector3 (EndBarJiasu1, 1, 1);
		// Matches the 0.2 s delay before OnInitAction, so the forward play has had its full
		// duration before that reverse play starts.
		_tiao1Scale.duration = 0.2f;
		// PlayForward runs the tween from its from end toward its to end.
		_tiao1Scale.PlayForward();
		
		float NowBarMaxJiaSu1 = play._NowData._Maxjiasu;

		float EndBarMaxJiaSu1 = _NowCar._Maxjiasu;
		_tiao2Scale.from = new Vector3 (NowBarMaxJiaSu1, 1, 0);
		_tiao2Scale.to = new Vector3 (EndBarMaxJiaSu1, 1, 1);
		_tiao2Scale.duration = 0.2f;
		_tiao2Scale.PlayForward();
		
		float NowBarDanTime1 = play._NowData._danqi;

		float EndBarDanTime1 = _NowCar._danqi;
		_tiao3Scale.from = new Vector3 (NowBarDanTime1, 1, 0);
		_tiao3Scale.to = new Vector3 (EndBarDanTime1, 1, 1);
		_tiao3Scale.duration = 0.2f;
		_tiao3Scale.PlayForward();
		
		float NowBarDaoDanTime1 = play._NowData._daodan;

		float EndBarDaoDanTime1 = _NowCar._daodan;
		_tiao4Scale.from = new Vector3 (NowBarDaoDanTime1, 1, 0);
		_tiao4Scale.to = new Vector3 (EndBarDaoDanTime1, 1, 1);
		_tiao4Scale.duration = 0.2f;
		_tiao4Scale.PlayForward();


		// Stored last, after all four tweens have read the previous values. These become the start
		// values for the next switch and the values OnInitAction uses.
		play._NowData._xingji = _NowCar._xingji;
		play._NowData._jiasu = _NowCar._jiasu;
		play._NowData._Maxjiasu = _NowCar._Maxjiasu;
		play._NowData._danqi = _NowCar._danqi;
		play._NowData._daodan = _NowCar._daodan;
	}
}
