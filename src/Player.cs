using System.Collections;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The player's data and rules: gold and items, cars and their upgrades, stages and stars, tasks,
/// daily sign-in, monthly pass, gift packs, lottery, challenge rivals, leaderboard, names and
/// music. There is one Player, and it is also the saved record (GameData): every change its
/// methods make is written at once through GameDataManager. Members marked XmlIgnore belong to
/// the running game only (screen state, the flags the Android side sends, server replies).
/// </summary>
public class Player : GameData
{
	static Player instance;

	/// <summary>
	/// The one Player. A new one is read from the save when there is none yet or when its music
	/// object is gone (the engine destroyed the world), and it gets a "Player" object kept across
	/// scenes holding the menu music and the listener.
	/// </summary>
	public static Player GetInstance()
	{
		if (instance == null || instance._Music == null) {
			instance = GameDataManager.Read();
			GameObject holder = new GameObject("Player");
			Object.DontDestroyOnLoad(holder);
			instance._Music = holder.AddComponent<AudioSource>();
			instance._Music.loop = true;
			// MusicSize shows the volume doubled on a 0..1 slider, so 0.5 is the top.
			instance._Music.volume = 0.5f;
			instance._Listener = holder.AddComponent<AudioListener>();
			instance._Listener.enabled = instance.StopMusic;
			if (instance.StopMusic) {
				instance._Music.Play();
			}
		}
		return instance;
	}

	public Player()
	{
		player_guanka = new GuanKa[25];
		for (int i = 0; i < player_guanka.Length; i++) {
			player_guanka[i] = new GuanKa();
		}
		player_guanka[0].guanka_suo = true;
	}

	void Save()
	{
		GameDataManager.Write(this);
	}

	#region saved record
	[XmlIgnore]
	public bool _found { get { return found; } set { found = value; } }
	[XmlIgnore]
	public int Id { get { return _id; } set { _id = value; } }
	[XmlIgnore]
	public bool pCarlock_two { get { return Carlock_two; } set { Carlock_two = value; } }
	[XmlIgnore]
	public bool pCarlock_three { get { return Carlock_three; } set { Carlock_three = value; } }
	[XmlIgnore]
	public bool pCarlock_four { get { return Carlock_four; } set { Carlock_four = value; } }
	[XmlIgnore]
	public bool pCarlock_five { get { return Carlock_five; } set { Carlock_five = value; } }
	[XmlIgnore]
	public bool pCarlock_six { get { return Carlock_six; } set { Carlock_six = value; } }
	#endregion

	#region native flags and replies
	// Sent by the Android side through Retard, ZS_IsBuy, ZS_Show and XS_BXS; null until then.
	[XmlIgnore]
	public string isretard, isshow, isBuy, isButtomSprite, ts_kongzhi, Iskey, IsHuodongShow, XS;
	[XmlIgnore]
	public float ziFeiScale;
	[XmlIgnore]
	public string imei, imsi, mac, version, channelid;
	[XmlIgnore]
	public bool Sdk_ChouJiang;
	// The billing-statistics server's replies, by billing point.
	[XmlIgnore]
	public string SDK_001, SDK_002, SDK_003, SDK_007, SDK_008, SDK_009, SDK_011;

	// Billing is always in force.
	public bool IsCharge { get { return true; } }
	public float WindowSize { get { return Screen.width; } }
	#endregion

	#region gold and items
	public int _gold;
	public int _Missile;
	public int _Nitrogen;
	public int rongyu_number;
	public int hb_numer;
	// How many of an item the shop is about to buy.
	[XmlIgnore]
	public int ItemNum;

	public void AddGold(int gold)
	{
		_gold += gold;
		Save();
	}

	/// <summary>
	/// Takes the gold and answers true, or takes nothing and answers false when there is too little.
	/// </summary>
	public bool UseGold(int gold)
	{
		if (_gold < gold) {
			return false;
		}
		_gold -= gold;
		Save();
		return true;
	}

	/// <summary>
	/// Adds num of an item: kind 1 missiles, kind 2 nitrogen.
	/// </summary>
	public void SetItemNum(int item, int num)
	{
		if (item == 1) {
			_Missile += num;
		} else if (item == 2) {
			_Nitrogen += num;
		}
		Save();
	}

	// The race buttons also fire the tutorial's free ones, so the stock stops at 0.
	public void UseMissileNum()
	{
		if (_Missile > 0) {
			_Missile--;
		}
		Save();
	}

	public void UseNitrogenNum()
	{
		if (_Nitrogen > 0) {
			_Nitrogen--;
		}
		Save();
	}

	// A red packet picked up on the HongBao track.
	public void SetHB()
	{
		hb_numer++;
		Save();
	}

	/// <summary>
	/// Honour for a challenge race: 5 for first place down to 1 for fifth.
	/// </summary>
	public void SetRongYu(int ranking)
	{
		rongyu_number += System.Math.Max(0, 6 - ranking);
		Save();
	}
	#endregion

	#region cars
	// Each car's upgrades; the top speeds start as the challenge rivals' bases in PlayerChallengeInIt.
	public CarAttribute _Car1 = new CarAttribute { nMaxjiasu = 230 };
	public CarAttribute _Car2 = new CarAttribute { nMaxjiasu = 260 };
	public CarAttribute _Car3 = new CarAttribute { nMaxjiasu = 290 };
	public CarAttribute _Car4 = new CarAttribute { nMaxjiasu = 310 };
	public CarAttribute _Car5 = new CarAttribute { nMaxjiasu = 330 };
	public CarAttribute _Car6 = new CarAttribute { nMaxjiasu = 340 };
	[XmlIgnore]
	public CarData _NowData = new CarData();

	static readonly string[] CarNames = { "追风", "雷霆", "猎豹", "银狐", "烈焰", "苍龙" };

	CarAttribute Car(int carId)
	{
		switch (carId) {
		case 1001: return _Car1;
		case 1002: return _Car2;
		case 1003: return _Car3;
		case 1004: return _Car4;
		case 1005: return _Car5;
		case 1006: return _Car6;
		}
		return null;
	}

	public void SetPlayerCarId(int carId)
	{
		Id = carId;
		Save();
	}

	/// <summary>
	/// Unlocks a car (1002 to 1006; 1001 is always owned).
	/// </summary>
	public void SetCarBool(int carId)
	{
		switch (carId) {
		case 1002: Carlock_two = true; break;
		case 1003: Carlock_three = true; break;
		case 1004: Carlock_four = true; break;
		case 1005: Carlock_five = true; break;
		case 1006: Carlock_six = true; break;
		}
		Save();
	}

	public string GetCarName(string carId)
	{
		return CarNames[int.Parse(carId) - 1001];
	}

	public string PlayerCarNames()
	{
		return GetCarName(Id.ToString());
	}

	/// <summary>
	/// Raises one item of a car a level: kind 1 acceleration +0.002, 2 top speed +3 (levels 1 to
	/// 10), +2 (11 to 20) or +1, 3 nitrogen time +0.1 s, 4 missile cooldown -0.01; the steps the
	/// upgrade screens preview.
	/// </summary>
	public void Car_level(int carId, int kind)
	{
		CarAttribute car = Car(carId);
		if (car == null) {
			return;
		}
		if (kind == 1) {
			car.nJiasu += 0.002f;
			car.nItemLevel_jiasu++;
		} else if (kind == 2) {
			int level = car.nItemLevel_Maxjiasu;
			car.nMaxjiasu += level >= 1 && level <= 10 ? 3 : level >= 11 && level <= 20 ? 2 : 1;
			car.nItemLevel_Maxjiasu++;
		} else if (kind == 3) {
			car.nDanQiTime += 0.1f;
			car.nItemLevel_danqi++;
		} else if (kind == 4) {
			car.nDaoDanTime -= 0.01f;
			car.nItemLevel_daodan++;
		}
		Save();
	}

	// The upgrade pack: every item of the car a level up.
	public void Upgrade(int carId)
	{
		for (int kind = 1; kind <= 4; kind++) {
			Car_level(carId, kind);
		}
	}

	/// <summary>
	/// A copy of the car in use, with its stats also in the _ values the race reads.
	/// </summary>
	public CarAttribute RetuenCarDate()
	{
		CarAttribute car = Car(Id);
		return new CarAttribute {
			nItemLevel_jiasu = car.nItemLevel_jiasu,
			nItemLevel_Maxjiasu = car.nItemLevel_Maxjiasu,
			nItemLevel_danqi = car.nItemLevel_danqi,
			nItemLevel_daodan = car.nItemLevel_daodan,
			nJiasu = car.nJiasu,
			nMaxjiasu = car.nMaxjiasu,
			nDanQiTime = car.nDanQiTime,
			nDaoDanTime = car.nDaoDanTime,
			_jiasu = car.nJiasu,
			_Maxjiasu = car.nMaxjiasu,
			_DanqiTime = car.nDanQiTime,
			_DaodanTime = car.nDaoDanTime
		};
	}
	#endregion

	#region names
	public string player_name;
	// The random name the name panel offers.
	[XmlIgnore]
	public string now_name;

	// Name parts; a name is one part from each, in order.
	[XmlIgnore]
	public string[] AiName1 = { "小", "大", "老", "阿", "快", "疾", "飞", "猛", "烈", "狂", "闪",
		"银", "金", "赤", "蓝", "黑", "白", "青", "紫", "铁", "冰", "星" };
	[XmlIgnore]
	public string[] AiName2 = { "风", "雷", "火", "影", "龙", "虎", "豹", "鹰", "狼", "狐", "熊",
		"鲨", "马", "鹿", "猫", "燕", "雁", "鹤", "蛇", "牛", "羊", "兔" };
	[XmlIgnore]
	public string[] AiName3 = { "车", "轮", "道", "路", "速", "驰", "飙", "冲", "跑", "飞", "驾",
		"弯", "漂", "闪", "追", "赛", "程", "途", "线", "角", "门", "旗" };
	[XmlIgnore]
	public string[] AiName4 = { "王", "手", "侠", "客", "神", "哥", "姐", "仔", "君", "郎", "帅",
		"霸", "星", "魂", "影", "灵", "子", "爷", "少", "师", "将", "士" };

	public string GetName()
	{
		return AiName1[Random.Range(0, 22)] + AiName2[Random.Range(0, 22)] + AiName3[Random.Range(0, 22)] + AiName4[Random.Range(0, 22)];
	}

	public void SavePlayerName(string name)
	{
		player_name = name;
		Save();
	}
	#endregion

	#region music
	[XmlIgnore]
	public AudioSource _Music;
	[XmlIgnore]
	public AudioListener _Listener;
	// True while the music is on (the settings toggle).
	public bool StopMusic = true;
	#endregion

	#region stages and modes
	public GuanKa[] player_guanka;
	// The stage or track picked: "100M_L" is stage L of map M, "1001" to "1005" a challenge track.
	[XmlIgnore]
	public string player_guankaID;
	// The picked stage's index in player_guanka; -1 before any (the tutorial).
	[XmlIgnore]
	public int Nownumber = -1;
	[XmlIgnore]
	public int player_leixing, player_code;
	// The race's kind: 0 story, 1 challenge, 2 leaderboard.
	[XmlIgnore]
	public int Tzs_and_Phb;
	// True for a story race (rivals from the track), false for a challenge (PlayerChallenge_CarArray).
	[XmlIgnore]
	public bool Code = true;
	// 1 when the last race was lost.
	[XmlIgnore]
	public int shibai;
	// Set on the way back from a race; the hub then offers the stage pack.
	[XmlIgnore]
	public bool guankaLibao;
	[XmlIgnore]
	public ArrayList PlayerChallenge_CarArray = new ArrayList();
	[XmlIgnore]
	public string SceneName = "Garage";
	[XmlIgnore]
	public float player_TwwePos1, player_TwwePos2, player_TwwePos3, player_TwwePos4, player_TwwePos5;

	// Stage 5 of map M asks for its purchase while award_M is not 0; award is the map asking.
	[XmlIgnore]
	public int award;
	public int award_1, award_2, award_3, award_4, award_5;

	// 1 once the stage (1 to 25) or challenge track (101 to 105) has been won.
	public int guanka_1, guanka_2, guanka_3, guanka_4, guanka_5, guanka_6, guanka_7, guanka_8,
		guanka_9, guanka_10, guanka_11, guanka_12, guanka_13, guanka_14, guanka_15, guanka_16,
		guanka_17, guanka_18, guanka_19, guanka_20, guanka_21, guanka_22, guanka_23, guanka_24,
		guanka_25, guanka_101, guanka_102, guanka_103, guanka_104, guanka_105;

	public int GetLeiXing()
	{
		return Tzs_and_Phb;
	}

	/// <summary>
	/// The track scene for the stage: a story stage "100M_L" races on map M's track "100M".
	/// </summary>
	public string Guanka_ID()
	{
		return player_guankaID.Substring(0, 4);
	}

	/// <summary>
	/// Stars won on the current stage: the best is kept and the next stage opens.
	/// </summary>
	public void SetGuanka_Xing(int xing)
	{
		if (Nownumber < 0) {
			return;
		}
		if (xing > player_guanka[Nownumber].guanka_level) {
			player_guanka[Nownumber].guanka_level = xing;
		}
		if (Nownumber + 1 < player_guanka.Length) {
			player_guanka[Nownumber + 1].guanka_suo = true;
		}
		Save();
	}

	// Starting stage 5 of map n: the next start asks for the purchase.
	public void SetAward(int n)
	{
		SetAwardOf(n, 1);
	}

	// The purchase came through: stage 5 of map n may be started again.
	public void SetAward2(int n)
	{
		SetAwardOf(n, 0);
	}

	void SetAwardOf(int n, int value)
	{
		switch (n) {
		case 1: award_1 = value; break;
		case 2: award_2 = value; break;
		case 3: award_3 = value; break;
		case 4: award_4 = value; break;
		case 5: award_5 = value; break;
		}
		Save();
	}

	public void Set_GuanKa_1() { guanka_1 = 1; Save(); }
	public void Set_GuanKa_2() { guanka_2 = 1; Save(); }
	public void Set_GuanKa_3() { guanka_3 = 1; Save(); }
	public void Set_GuanKa_4() { guanka_4 = 1; Save(); }
	public void Set_GuanKa_5() { guanka_5 = 1; Save(); }
	public void Set_GuanKa_6() { guanka_6 = 1; Save(); }
	public void Set_GuanKa_7() { guanka_7 = 1; Save(); }
	public void Set_GuanKa_8() { guanka_8 = 1; Save(); }
	public void Set_GuanKa_9() { guanka_9 = 1; Save(); }
	public void Set_GuanKa_10() { guanka_10 = 1; Save(); }
	public void Set_GuanKa_11() { guanka_11 = 1; Save(); }
	public void Set_GuanKa_12() { guanka_12 = 1; Save(); }
	public void Set_GuanKa_13() { guanka_13 = 1; Save(); }
	public void Set_GuanKa_14() { guanka_14 = 1; Save(); }
	public void Set_GuanKa_15() { guanka_15 = 1; Save(); }
	public void Set_GuanKa_16() { guanka_16 = 1; Save(); }
	public void Set_GuanKa_17() { guanka_17 = 1; Save(); }
	public void Set_GuanKa_18() { guanka_18 = 1; Save(); }
	public void Set_GuanKa_19() { guanka_19 = 1; Save(); }
	public void Set_GuanKa_20() { guanka_20 = 1; Save(); }
	public void Set_GuanKa_21() { guanka_21 = 1; Save(); }
	public void Set_GuanKa_22() { guanka_22 = 1; Save(); }
	public void Set_GuanKa_23() { guanka_23 = 1; Save(); }
	public void Set_GuanKa_24() { guanka_24 = 1; Save(); }
	public void Set_GuanKa_25() { guanka_25 = 1; Save(); }
	public void Set_GuanKa_101() { guanka_101 = 1; Save(); }
	public void Set_GuanKa_102() { guanka_102 = 1; Save(); }
	public void Set_GuanKa_103() { guanka_103 = 1; Save(); }
	public void Set_GuanKa_104() { guanka_104 = 1; Save(); }
	public void Set_GuanKa_105() { guanka_105 = 1; Save(); }

	// The end of the tutorial makes stage 1 the current stage.
	public void SetXinShouJiaoCheng()
	{
		player_guankaID = "1001_1";
		Nownumber = 0;
	}

	// The tutorial is done: from now on LoadingScene goes to the stage, not to "1000".
	public void XinShouOK()
	{
		found = true;
		Save();
	}
	#endregion

	#region challenge rivals
	/// <summary>
	/// A rival's car for a player in car 1001 to 1006, from a roll of 1 to 100: 1 to 20 the car
	/// below, 21 to 80 the same car, 81 to 100 the car above (1001 and 1006 stay in range).
	/// </summary>
	public int m_1001Car(int roll) { return RivalCar(1001, roll); }
	public int m_1002Car(int roll) { return RivalCar(1002, roll); }
	public int m_1003Car(int roll) { return RivalCar(1003, roll); }
	public int m_1004Car(int roll) { return RivalCar(1004, roll); }
	public int m_1005Car(int roll) { return RivalCar(1005, roll); }
	public int m_1006Car(int roll) { return RivalCar(1006, roll); }

	int RivalCar(int carId, int roll)
	{
		if (roll <= 20) {
			carId--;
		} else if (roll > 80) {
			carId++;
		}
		return Mathf.Clamp(carId, 1001, 1006);
	}
	#endregion

	#region leaderboard
	// The leaderboard race's track.
	[XmlIgnore]
	public string PHB_GuanKa = "1001";
	// The board's best time in seconds; SetPHB_Time spaces the others 4 s apart behind it.
	[XmlIgnore]
	public int PHB_Num = 75;
	[XmlIgnore]
	public string PHB_name_1, PHB_name_2, PHB_name_3, PHB_name_4, PHB_name_5, PHB_name_6, PHB_name_7;
	[XmlIgnore]
	public float PHB_Time_1, PHB_Time_2, PHB_Time_3, PHB_Time_4, PHB_Time_5, PHB_Time_6, PHB_Time_7;
	// The player's best leaderboard time (0 before any) and rank on the board.
	public float player_phb_time;
	public int player_phb_MingCi;
	// Free leaderboard entries left.
	public int Lottery_num = 1;

	/// <summary>
	/// Fills the board's seven rows: fixed names, times from best upward 4 s apart.
	/// </summary>
	public void SetPHB_Time(int best)
	{
		PHB_name_1 = BoardName(1); PHB_Time_1 = best;
		PHB_name_2 = BoardName(2); PHB_Time_2 = best + 4;
		PHB_name_3 = BoardName(3); PHB_Time_3 = best + 8;
		PHB_name_4 = BoardName(4); PHB_Time_4 = best + 12;
		PHB_name_5 = BoardName(5); PHB_Time_5 = best + 16;
		PHB_name_6 = BoardName(6); PHB_Time_6 = best + 20;
		PHB_name_7 = BoardName(7); PHB_Time_7 = best + 24;
	}

	string BoardName(int row)
	{
		return AiName1[row * 3] + AiName2[row * 2] + AiName3[row] + AiName4[row * 3];
	}

	// A leaderboard race's time; the best one is kept.
	public void SetPHB_Player_Time(float time)
	{
		if (player_phb_time == 0 || time < player_phb_time) {
			player_phb_time = time;
			Save();
		}
	}

	// The player's rank: 1 plus the board times better than the player's.
	public void JiSuanMingCi()
	{
		int mingci = 1;
		foreach (float time in new float[] { PHB_Time_1, PHB_Time_2, PHB_Time_3, PHB_Time_4, PHB_Time_5, PHB_Time_6, PHB_Time_7 }) {
			if (time < player_phb_time) {
				mingci++;
			}
		}
		player_phb_MingCi = mingci;
		Save();
	}

	// Uses a free entry when there is one.
	public bool SetLotteryMainfei()
	{
		if (Lottery_num <= 0) {
			return false;
		}
		Lottery_num--;
		Save();
		return true;
	}

	public void SetLotteryNum(int n)
	{
		Lottery_num = n;
		Save();
	}
	#endregion

	#region lottery
	// The five-card draw: one flip at a time; the way out opens after a draw.
	[XmlIgnore]
	public bool LotteryFanPai = true;
	[XmlIgnore]
	public bool LotteryChouJiang, LotteryHB, MeiCi;
	[XmlIgnore]
	public int Lottery_ButtonNum;
	// The prizes on the five cards (Fanpan's ids: 3 car 1004, 6 nitrogen, 8 8888 gold, 10 3000
	// gold, 12 500 gold) and their pictures.
	[XmlIgnore]
	public int Lottery_ID1 = 3, Lottery_ID2 = 6, Lottery_ID3 = 8, Lottery_ID4 = 10, Lottery_ID5 = 12;
	[XmlIgnore]
	public string Lottery_name1 = "luck_3", Lottery_name2 = "luck_7", Lottery_name3 = "14",
		Lottery_name4 = "12", Lottery_name5 = "10";
	[XmlIgnore]
	public ArrayList Array_item = new ArrayList();
	#endregion

	#region gift packs
	// The pack chosen in the gift hall (1 to 5).
	[XmlIgnore]
	public int LB_num;
	[XmlIgnore]
	public bool LB_MT_TC;
	// Packs 1, 3, 4 and 5 can be bought once: true while they still can.
	public bool LB_XZ_1 = true, LB_XZ_3 = true, LB_XZ_4 = true, LB_XZ_5 = true;
	public bool _NovicePackage;
	public bool _Newbie_buy;
	// The gift hall's badge, until the hall is opened.
	public bool meizi2 = true;

	public void SetLB_XZ_1() { LB_XZ_1 = false; Save(); }
	public void SetLB_XZ_3() { LB_XZ_3 = false; Save(); }
	public void SetLB_XZ_4() { LB_XZ_4 = false; Save(); }
	public void SetLB_XZ_5() { LB_XZ_5 = false; Save(); }

	public void Set_NovicePackage()
	{
		_NovicePackage = true;
		Save();
	}

	// The newbie offer has been shown.
	public void SetOneLiBao()
	{
		_Newbie_buy = true;
		Save();
	}

	// The novice pack's counts: nothing in the game reads them, so only the record is saved.
	public void SetLibao(int n)
	{
		Save();
	}

	public void SetNumber(int n)
	{
		Save();
	}
	#endregion

	#region tasks
	// The task on show in each list and whether it can be claimed now (the task screens set them).
	[XmlIgnore]
	public int RW_Num, MR_Num, XJ_Num;
	[XmlIgnore]
	public bool RW_TG_01_LQ, RW_TG_02_LQ, RW_TG_03_LQ, RW_TG_04_LQ, RW_TG_05_LQ;
	[XmlIgnore]
	public bool MR_LQ_1, MR_LQ_2, MR_LQ_3, XJ_LQ_1, XJ_LQ_2, XJ_LQ_3;
	// Claimed: stage tasks, race tasks and star tasks.
	public bool RW_TG_01, RW_TG_02, RW_TG_03, RW_TG_04, RW_TG_05;
	public bool MR_1, MR_2, MR_3;
	public bool XJ_1, XJ_2, XJ_3;
	// Story races won, which the race tasks count.
	public int RM_MR_Num;

	public void SetRW1() { RW_TG_01 = true; Save(); }
	public void SetRW2() { RW_TG_02 = true; Save(); }
	public void SetRW3() { RW_TG_03 = true; Save(); }
	public void SetRW4() { RW_TG_04 = true; Save(); }
	public void SetRW5() { RW_TG_05 = true; Save(); }
	public void SetMR1(int n) { MR_1 = n == 1; Save(); }
	public void SetMR2(int n) { MR_2 = n == 1; Save(); }
	public void SetMR3(int n) { MR_3 = n == 1; Save(); }
	public void SetXJ1() { XJ_1 = true; Save(); }
	public void SetXJ2() { XJ_2 = true; Save(); }
	public void SetXJ3() { XJ_3 = true; Save(); }

	public void SetRW_GKS_NUM()
	{
		RM_MR_Num++;
		Save();
	}
	#endregion

	#region daily sign-in and monthly pass
	// Days claimed (0 to 28) and the month and day of the last claim.
	public int LQ_day, yue, tian;
	[XmlIgnore]
	public float player_QDPos1, player_QDPos2, player_QDPos3, player_QDPos4;

	public int Getyue { get { return System.DateTime.Now.Month; } }
	public int GetTian { get { return System.DateTime.Now.Day; } }

	public void LQDay(int day)
	{
		LQ_day += day;
		Save();
	}

	// Records the claim: kind 1 the month, kind 2 the day.
	public void LQtime(int kind, int value)
	{
		if (kind == 1) {
			yue = value;
		} else if (kind == 2) {
			tian = value;
		}
		Save();
	}

	// The pass is held, today's claim is made, and the month and day it was bought.
	public bool baoyue, baoyueLQ;
	public int baoyue_yue, baoyue_day;
	[XmlIgnore]
	public bool baoyueshow = true;
	// Today, which BaoYueInit holds against the day the pass was bought.
	public int kk_yue { get { return Getyue; } }
	public int kk_day { get { return GetTian; } }

	public void SetBaoyue(bool on)
	{
		baoyue = on;
		Save();
	}

	public void SetBaoyueLQ(bool on)
	{
		baoyueLQ = on;
		Save();
	}

	public void SetBaoyueTime()
	{
		baoyue_yue = Getyue;
		baoyue_day = GetTian;
		Save();
	}
	#endregion
}
