/*
 * Builds the challenge screen when the scene starts. It reads the shared Player singleton to show
 * the player's currency, items and car. It rolls four rival cars, names and levels, and appends
 * one PlayerChallenges entry per rival to mApp.PlayerChallenge_CarArray. Row 1 always shows the
 * player, and rows 2–5 show the rivals in the order RivalID1–4. Start then arms a timed chain,
 * Onsprite2 → Onsprite3 → Onsprite4 → Onsprite5, in which each step slides one or more rival rows
 * in and may skip ahead. The step that slides row 5 in scales Button_hei to zero and Button_bai to
 * one; Start scales Button_bai to zero first.
 */
using UnityEngine;
public class PlayerChallengeInIt : MonoBehaviour {
	/// <summary>
	/// Slide tweens for rival rows 2–5. Each one is reconfigured to move from x = -1200 to x = 0 at
	/// a fixed height of 162, 0, -162 or -324 respectively.
	/// </summary>
	public TweenPosition sprite2;
	public TweenPosition sprite3;
	public TweenPosition sprite4;
	public TweenPosition sprite5;
	/// <summary>
	/// Once the last rival row has slid in, Button_hei is scaled to zero and Button_bai to one;
	/// Start scales Button_bai to zero before arming the chain.
	/// </summary>
	public UISprite Button_hei;
	public UISprite Button_bai;
	/// <summary>
	/// Row labels: index 1 is the player and indices 2–5 are the four rivals. Level1 shows the
	/// player's averaged upgrade level, and Level2–5 show the rolled rival levels.
	/// </summary>
	public UILabel player_name1;
	public UILabel player_name2;
	public UILabel player_name3;
	public UILabel player_name4;
	public UILabel player_name5;
	public UILabel Level1 ;
	public UILabel Level2 ;
	public UILabel Level3 ;
	public UILabel Level4 ;
	public UILabel Level5 ;

	/// <summary>
	/// Car picture and car-name sprites per row, set from one car-ID-to-sprite mapping for the
	/// player (row 1) and for each rival (rows 2–5).
	/// </summary>
	public UISprite sprite_car1;
	public UISprite sprite_car2;
	public UISprite sprite_car3;
	public UISprite sprite_car4;
	public UISprite sprite_car5;
	
	public UISprite sprite_car1_name ;
	public UISprite sprite_car2_name ;
	public UISprite sprite_car3_name ;
	public UISprite sprite_car4_name ;
	public UISprite sprite_car5_name ;
	
	/// <summary>
	/// Header labels filled in Start from Player's player_name, _gold, _Nitrogen and _Missile;
	/// rongyu shows rongyu_number.
	/// </summary>
	public UILabel name;
	public UILabel gold;
	public UILabel danqi_num;
	public UILabel daodan_num;
	public UIButton button1;
	public UIButton button2;
	public UIButton button4;


/// <summary>
/// Buttons whose normal sprite, together with button4's, is chosen in Start from mApp.isBuy.
/// </summary>
public UIButton gold1; 
public UIButton gold2; 
public UIButton gold3; 
public UIButton gold4; 

//解锁
public UIPanel panel;
/// <summary>
/// Sprites renamed in Start according to mApp.isshow; panel is placed at the origin only when
/// mApp.Iskey is "true".
/// </summary>
public UISprite sprite11;
public UISprite sprite22;
public UISprite sprite33;
public UISprite sprite44;
public UISprite sprite55;
public UISprite sprite66;
public UILabel rongyu;
	/// <summary>
	/// Runs once and reads everything from Player.GetInstance(), so the singleton and its car
	/// records must already be filled in. MaxLevel holds the player car's nItemLevel_Maxjiasu and
	/// later sets every rival's top speed.
	/// </summary>
	void Start () {

		int MaxLevel =0;
			 Player mApp = Player.GetInstance ();

			// Any Iskey value other than "true" moves the panel to y = 8000, far outside the
			// visible area.
			if(mApp.Iskey=="true"){
				panel.transform.localPosition =new Vector3(0,0,0);
			}else{

				panel.transform.localPosition =new Vector3(0,8000,0);
			}

			//显示钱闪
			if(mApp.isshow=="false"){
				// With isshow "false", all six sprites get names. With "true", only sprite55 and
				// sprite66 are set, to the same names. Any other value leaves all six unchanged.
				sprite11.spriteName = "qian_1_1";
				sprite22.spriteName = "qian_2_1";
				sprite33.spriteName = "qian_3_1";
				sprite44.spriteName = "qian_4_1";
				sprite55.spriteName = "libao_29_1";
				sprite66.spriteName = "libao_10_1";
			}
if(mApp.isshow=="true"){
				sprite55.spriteName = "libao_29_1";
				sprite66.spriteName = "libao_10_1";
			}
			// isBuy "1" gives all five buttons the "libao_goumai" sprite; any other value gives
			// them "lingquanniuAYX".
			if(mApp.isBuy == "1"){
				gold1.normalSprite = "libao_goumai";
				gold2.normalSprite = "libao_goumai";
				gold3.normalSprite = "libao_goumai";
				gold4.normalSprite = "libao_goumai";
				button4.normalSprite = "libao_goumai";
			}else{
				button4.normalSprite = "lingquanniuAYX";
				gold1.normalSprite = "lingquanniuAYX";
				gold2.normalSprite = "lingquanniuAYX";
				gold3.normalSprite = "lingquanniuAYX";
				gold4.normalSprite = "lingquanniuAYX";
			}
		
			 daodan_num.text = mApp._Missile.ToString();
			 danqi_num.text =mApp._Nitrogen.ToString();
			// Clears the shared Code flag each time this screen starts.
			mApp.Code = false;
			name.text = mApp.player_name;
			rongyu.text = mApp.rongyu_number.ToString (); 
			gold.text = mApp._gold.ToString(); 
			player_name1.text = mApp.player_name;//显示玩家名字		
			// PlayerID selects which of the six car records (1001–1006) feeds the level, the row-1
			// sprites and the rival table m_100xCar. An ID outside 1001–1006 leaves MaxLevel,
			// MaxLevel1 and all four rival IDs at 0. In that case Level1 keeps its prior text, no
			// rival sprites change and every rival's top speed is 0.
			int PlayerID = mApp.Id;
			int MaxLevel1 = 0;
			int RivalID1 = 0;
			int RivalID2 = 0;
			int RivalID3 = 0;
			int RivalID4 = 0;
			if(PlayerID == 1001)
			{
				// MaxLevel is only the Maxjiasu upgrade of the player's car, while MaxLevel1 below
				// combines all four upgrades.
				MaxLevel = mApp._Car1.nItemLevel_Maxjiasu;
				// Random.Range with int arguments excludes the upper bound, so each roll is
				// 1..100. The returned value is a car ID that is switched on below.
				int num = Random.Range(1,101);
				RivalID1 = mApp.m_1001Car(num);
				int num1 = Random.Range(1,101);
				RivalID2 = mApp.m_1001Car(num1);
				int num2 = Random.Range(1,101);
				RivalID3 = mApp.m_1001Car(num2);
				int num3 = Random.Range(1,101);
				RivalID4 = mApp.m_1001Car(num3);
				// MaxLevel1 is the sum of the four upgrade levels, and Level1 shows its integer
				// average. For example, levels 10, 12, 9 and 14 sum to 45 and display 11.
				MaxLevel1 = mApp._Car1.nItemLevel_danqi+ mApp._Car1.nItemLevel_daodan+ mApp._Car1.nItemLevel_jiasu+ mApp._Car1.nItemLevel_Maxjiasu;
				Level1.text=(MaxLevel1/4).ToString();
				sprite_car1.spriteName ="tiaozhan_D";
				sprite_car1_name.spriteName = "tiaozhan_TT";
			
			}
			else if(PlayerID == 1002)
			{
				MaxLevel = mApp._Car2.nItemLevel_Maxjiasu;
				MaxLevel1 = mApp._Car2.nItemLevel_danqi + mApp._Car2.nItemLevel_daodan + mApp._Car2.nItemLevel_jiasu + mApp._Car2.nItemLevel_Maxjiasu;
				Level1.text=(MaxLevel1/4).ToString();
				sprite_car1.spriteName ="tiaozhan_C";
				sprite_car1_name.spriteName = "tiaozhan_911";
				
				
				// Same four rolls as for 1001, but through this car's own rival table.
				int num = Random.Range(1,101);
				
				RivalID1 = mApp.m_1002Car(num);
				int num1 = Random.Range(1,101);
				
				RivalID2 = mApp.m_1002Car(num1);
				int num2 = Random.Range(1,101);
				
				RivalID3 = mApp.m_1002Car(num2);
				int num3 = Random.Range(1,101);
				
				RivalID4 = mApp.m_1002Car(num3);
				
			}

			else if(PlayerID == 1003)
			{			
				MaxLevel = mApp._Car3.nItemLevel_Maxjiasu;
				MaxLevel1 = mApp._Car3.nItemLevel_danqi + mApp._Car3.nItemLevel_daodan + mApp._Car3.nItemLevel_jiasu + mApp._Car3.nItemLevel_Maxjiasu;
				Level1.text=(MaxLevel1/4).ToString();
				sprite_car1.spriteName ="tiaozhan_B";
				sprite_car1_name.spriteName = "tiaozhan_h5";
				
				int num = Random.Range(1,101);
				
				RivalID1 = mApp.m_1003Car(num);
				int num1 = Random.Range(1,101);
				
				RivalID2 = mApp.m_1003Car(num1);
				int num2 = Random.Range(1,101);
				
				RivalID3 = mApp.m_1003Car(num2);
				int num3 = Random.Range(1,101);
				
				RivalID4 = mApp.m_1003Car(num3);
			}

			else if(PlayerID == 1004)
			{
				MaxLevel = mApp._Car4.nItemLevel_Maxjiasu;
				MaxLevel1 = mApp._Car4.nItemLevel_danqi + mApp._Car4.nItemLevel_daodan + mApp._Car4.nItemLevel_jiasu + mApp._Car4.nItemLevel_Maxjiasu;
				Level1.text=(MaxLevel1/4).ToString();
				sprite_car1.spriteName ="tiaozhan_A";
				sprite_car1_name.spriteName = "tiaozhan_R8";
				
				
				int num = Random.Range(1,101);
				
				RivalID1 = mApp.m_1004Car(num);
				int num1 = Random.Range(1,101);
				
				RivalID2 = mApp.m_1004Car(num1);
				int num2 = Random.Range(1,101);
				
				RivalID3 = mApp.m_1004Car(num2);
				int num3 = Random.Range(1,101);
				
				RivalID4 = mApp.m_1004Car(num3);
			
			}
			else if(PlayerID == 1005)
			{
				MaxLevel = mApp._Car5.nItemLevel_Maxjiasu;
				MaxLevel1 = mApp._Car5.nItemLevel_danqi + mApp._Car5.nItemLevel_daodan + mApp._Car5.nItemLevel_jiasu + mApp._Car5.nItemLevel_Maxjiasu;
				Level1.text = (MaxLevel1/4).ToString();
				sprite_car1.spriteName ="tiaozhan_S";
				sprite_car1_name.spriteName = "tiaozhan_lanbo";
				
				
				int num = Random.Range(1,101);
				
				RivalID1 = mApp.m_1005Car(num);
				int num1 = Random.Range(1,101);
				
				RivalID2 = mApp.m_1005Car(num1);
				int num2 = Random.Range(1,101);
				
				RivalID3 = mApp.m_1005Car(num2);
				int num3 = Random.Range(1,101);
				
				RivalID4 = mApp.m_1005Car(num3);
				
			}
			else if(PlayerID == 1006)
			{
				MaxLevel = mApp._Car6.nItemLevel_Maxjiasu;
				MaxLevel1 = mApp._Car6.nItemLevel_danqi + mApp._Car6.nItemLevel_daodan + mApp._Car6.nItemLevel_jiasu + mApp._Car6.nItemLevel_Maxjiasu;
				Level1.text = (MaxLevel1/4).ToString();
				sprite_car1.spriteName ="tiaozhan_S2";
				sprite_car1_name.spriteName = "tiaozhan_fuwuqi (2)";
				
				
				int num = Random.Range(1,101);
				
				RivalID1 = mApp.m_1006Car(num);
				int num1 = Random.Range(1,101);
				
				RivalID2 = mApp.m_1006Car(num1);
				int num2 = Random.Range(1,101);
				
				RivalID3 = mApp.m_1006Car(num2);
				int num3 = Random.Range(1,101);
				
				RivalID4 = mApp.m_1006Car(num3);
				
			}
		//AI名字
	
		string name1 =  mApp.AiName1[GetRand()] + mApp.AiName2[GetRand()] + mApp.AiName3[GetRand()] + mApp.AiName4[GetRand()];		
		// Each rival name joins one entry from each of the four AiName arrays, each picked by
		// GetRand (0–21). Every array therefore needs at least 22 entries. Names are not checked
		// against each other, so two rivals can share a name.
		string name2 = mApp.AiName1[GetRand()] +mApp.AiName2[GetRand()] + mApp.AiName3[GetRand()] +  mApp.AiName4[GetRand()];		
		string name3 =mApp.AiName1[GetRand()]+ mApp.AiName2[GetRand()] + mApp.AiName3[GetRand()] + mApp.AiName4[GetRand()];
		string name4 = mApp.AiName1[GetRand()] + mApp.AiName2[GetRand()] +mApp.AiName3[GetRand()] +mApp.AiName4[GetRand()];
		

		
		// Rival names fill rows 2–5 in the same order as RivalID1–4, so row n's name, car and
		// level all belong to one PlayerChallenges entry.
		player_name2.text = name1;
		player_name3.text = name2;
		player_name4.text = name3;
		player_name5.text = name4;
		

			// Reduces the upgrade sum to the same average shown in Level1 before it drives the
			// rival levels.
			MaxLevel1  = MaxLevel1/4;
			// Rival level rule: below 21 the roll is 1..MaxLevel1+9, and from 21 up it is
			// MaxLevel1-20..MaxLevel1+9. For example, average 12 gives 1..21, average 40 gives
			// 20..49 and average 0 gives 1..9. At exactly 31 the first two tests fail and the
			// third branch yields the same range.
			int MyLevel = 0;
			if(MaxLevel1 <21)
			{
				MyLevel =  Random.Range(1,MaxLevel1+10);
			}
			else
			{
				if(MaxLevel1 < 31)
				{
					MyLevel =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				
				else if(MaxLevel1 > 31)
				{
					MyLevel =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				else if(MaxLevel1 < 81)
				{
					MyLevel =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}				
			}
			Level2.text = MyLevel.ToString();
			
			
			// Same level rule, rolled independently for row 3.
			int MyLevel_1 = 0;
			if(MaxLevel1 <21)
			{
				MyLevel_1 =  Random.Range(1,MaxLevel1+10);;
			}
			else
			{
				if(MaxLevel1 < 31)
				{
					MyLevel_1 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				
				else if(MaxLevel1 > 31)
				{
					MyLevel_1 =  Random.Range(MaxLevel1-20,MaxLevel1+10);;
				}
				else if(MaxLevel1 < 81)
				{
					MyLevel_1 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}				
			}
			Level3.text = MyLevel_1.ToString();
			// Same level rule, rolled independently for row 4.
			int MyLevel_2 = 0;
			if(MaxLevel1 <21)
			{
				MyLevel_2 =  Random.Range(1,MaxLevel1+10);
			}
			else
			{
				if(MaxLevel1 < 31)
				{
					MyLevel_2 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				
				else if(MaxLevel1 > 31)
				{
					MyLevel_2 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				else if(MaxLevel1 < 81)
				{
					MyLevel_2 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}				
			}
			Level4.text = MyLevel_2.ToString();
			// Same level rule, rolled independently for row 5.
			int MyLevel_3 = 0;
			if(MaxLevel1 <21)
			{
				MyLevel_3 =  Random.Range(1,MaxLevel1+10);
			}
			else
			{
				if(MaxLevel1 < 31)
				{
					MyLevel_3 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				
				else if(MaxLevel1 > 31)
				{
					MyLevel_3 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}
				else if(MaxLevel1 < 81)
				{
					MyLevel_3 =  Random.Range(MaxLevel1-20,MaxLevel1+10);
				}				
			}
			Level5.text = MyLevel_3.ToString();

		
	
		// Rival top speeds stay 0 if a rival ID matches no case below.
		float jiasu1 =0 ;
		float jiasu2 =0 ;
		float jiasu3 = 0;
		float jiasu4 =0 ;
		

		// Maps rival 1's car ID to row 2's sprites and a top speed. The speed is a per-car base
		// (230, 260, 290, 310, 330 or 340 for 1001–1006) plus 3 per point of the player's
		// MaxLevel. For example, car 1003 with MaxLevel 10 gives 290 + 30 = 320.
		switch(RivalID1)
		{
		case 1001:
			
			//AI倒推
			sprite_car2.spriteName="tiaozhan_D";
			sprite_car2_name.spriteName = "tiaozhan_TT";
			jiasu1 =230+MaxLevel*3;
			break;
		case 1002:
			
			//AI倒推
			sprite_car2.spriteName="tiaozhan_C";
			sprite_car2_name.spriteName = "tiaozhan_911";
			jiasu1 =260+MaxLevel*3;
			break;
		case 1003:
			
			//AI倒推
			sprite_car2.spriteName="tiaozhan_B";
			sprite_car2_name.spriteName = "tiaozhan_h5";
			jiasu1 =290+MaxLevel*3;
			break;
		case 1004:
			
			//AI倒推
			sprite_car2.spriteName="tiaozhan_A";
			sprite_car2_name.spriteName = "tiaozhan_R8";
			jiasu1 =310+MaxLevel*3;
			break;
		case 1005:
			
			
			//AI倒推
			sprite_car2.spriteName="tiaozhan_S";
			sprite_car2_name.spriteName = "tiaozhan_lanbo";
			jiasu1 =330+MaxLevel*3;
			break;
			
			
		case 1006:
			sprite_car2.spriteName="tiaozhan_S2";
			sprite_car2_name.spriteName = "tiaozhan_fuwuqi (2)";
			jiasu1 =340+MaxLevel*3;
			break;
		}
		
		// Same mapping for rival 2, on row 3.
		switch(RivalID2)
		{
		case 1001:
			
			//AI倒推
			sprite_car3.spriteName="tiaozhan_D";
			sprite_car3_name.spriteName = "tiaozhan_TT";
			jiasu2 =230+MaxLevel*3;
			break;
		case 1002:
			
			//AI倒推
			sprite_car3.spriteName="tiaozhan_C";
			sprite_car3_name.spriteName = "tiaozhan_911";
			jiasu2 =260+MaxLevel*3;
			break;
		case 1003:
			
			//AI倒推
			sprite_car3.spriteName="tiaozhan_B";
			sprite_car3_name.spriteName = "tiaozhan_h5";
			jiasu2 =290+MaxLevel*3;
			break;
		case 1004:
			
			//AI倒推
			sprite_car3.spriteName="tiaozhan_A";
			sprite_car3_name.spriteName = "tiaozhan_R8";
			jiasu2 =310+MaxLevel*3;
			break;
		case 1005:
			
			
			//AI倒推
			sprite_car3.spriteName="tiaozhan_S";
			sprite_car3_name.spriteName = "tiaozhan_lanbo";
			jiasu2 =330+MaxLevel*3;
			break;
			
			
		case 1006:
			sprite_car3.spriteName="tiaozhan_S2";
			sprite_car3_name.spriteName = "tiaozhan_fuwuqi (2)";
			jiasu2 =340+MaxLevel*3;
			break;
		}
		
		
		// Same mapping for rival 3, on row 4.
		switch(RivalID3)
		{
		case 1001:
			
			//AI倒推
			sprite_car4.spriteName="tiaozhan_D";
			sprite_car4_name.spriteName = "tiaozhan_TT";
			jiasu3 =230+MaxLevel*3;
			break;
		case 1002:
			
			//AI倒推
			sprite_car4.spriteName="tiaozhan_C";
			sprite_car4_name.spriteName = "tiaozhan_911";
			jiasu3 =260+MaxLevel*3;
			break;
		case 1003:
			
			//AI倒推
			sprite_car4.spriteName="tiaozhan_B";
			sprite_car4_name.spriteName = "tiaozhan_h5";
			jiasu3 =290+MaxLevel*3;
			break;
		case 1004:
			
			//AI倒推
			sprite_car4.spriteName="tiaozhan_A";
			sprite_car4_name.spriteName = "tiaozhan_R8";
			jiasu3 =310+MaxLevel*3;
			break;
		case 1005:
			
			
			//AI倒推
			sprite_car4.spriteName="tiaozhan_S";
			sprite_car4_name.spriteName = "tiaozhan_lanbo";
			jiasu3 =330+MaxLevel*3;
			break;
			
			
		case 1006:
			sprite_car4.spriteName="tiaozhan_S2";
			sprite_car4_name.spriteName = "tiaozhan_fuwuqi (2)";
			jiasu3 =340+MaxLevel*3;
			break;
		}
		
		// Same mapping for rival 4, on row 5.
		switch(RivalID4)
		{
		case 1001:
			
			//AI倒推
			sprite_car5.spriteName="tiaozhan_D";
			sprite_car5_name.spriteName = "tiaozhan_TT";
			jiasu4 =230+MaxLevel*3;
			break;
		case 1002:
			
			//AI倒推
			sprite_car5.spriteName="tiaozhan_C";
			sprite_car5_name.spriteName = "tiaozhan_911";
			jiasu4 =260+MaxLevel*3;
			break;
		case 1003:
			
			//AI倒推
			sprite_car5.spriteName="tiaozhan_B";
			sprite_car5_name.spriteName = "tiaozhan_h5";
			jiasu4 =290+MaxLevel*3;
			break;
		case 1004:
			
			//AI倒推
			sprite_car5.spriteName="tiaozhan_A";
			sprite_car5_name.spriteName = "tiaozhan_R8";
			jiasu4 =310+MaxLevel*3;
			break;
		case 1005:
			
			
			//AI倒推
			sprite_car5.spriteName="tiaozhan_S";
			sprite_car5_name.spriteName = "tiaozhan_lanbo";
			jiasu4 =330+MaxLevel*3;
			break;
			
			
		case 1006:
			sprite_car5.spriteName="tiaozhan_S2";
			sprite_car5_name.spriteName = "tiaozhan_fuwuqi (2)";
			jiasu4 =340+MaxLevel*3;
			break;
		}
		
		
		
		

		// Each entry pairs a rival's name, car ID and top speed with an acceleration from its
		// rolled level, level × 0.002 + 0.15 (level 25 gives 0.2). PlayerDanqiTime and
		// PlayerDaodanTime are fixed at 3.
		PlayerChallenges PlayerChallenge1 = new PlayerChallenges();
		PlayerChallenge1.PlayerName = name1;
		PlayerChallenge1.PlayerID = RivalID1;
		PlayerChallenge1.PlayerJiasu = MyLevel*0.002f+0.15f;
		PlayerChallenge1.PlayerMaxjiasu = jiasu1;
		PlayerChallenge1.PlayerDanqiTime = 3;
		PlayerChallenge1.PlayerDaodanTime = 3;
		// Entries are appended, and Start does not clear PlayerChallenge_CarArray, so anything
		// already in it stays ahead of these four.
		mApp.PlayerChallenge_CarArray.Add(PlayerChallenge1);
		
		PlayerChallenges PlayerChallenge2 = new PlayerChallenges();
		PlayerChallenge2.PlayerName = name2;
		PlayerChallenge2.PlayerID = RivalID2;
		PlayerChallenge2.PlayerJiasu = MyLevel_1*0.002f+0.15f;
		PlayerChallenge2.PlayerMaxjiasu = jiasu2;
		PlayerChallenge2.PlayerDanqiTime = 3;
		PlayerChallenge2.PlayerDaodanTime = 3;
		mApp.PlayerChallenge_CarArray.Add(PlayerChallenge2);
		
		PlayerChallenges PlayerChallenge3 = new PlayerChallenges();
		PlayerChallenge3.PlayerName = name3;
		PlayerChallenge3.PlayerID = RivalID3;
		PlayerChallenge3.PlayerJiasu = MyLevel_2*0.002f+0.15f;
		PlayerChallenge3.PlayerMaxjiasu = jiasu3;
		PlayerChallenge3.PlayerDanqiTime = 3;
		PlayerChallenge3.PlayerDaodanTime = 3;
		mApp.PlayerChallenge_CarArray.Add(PlayerChallenge3);
		
		PlayerChallenges PlayerChallenge4 = new PlayerChallenges();
		PlayerChallenge4.PlayerName = name4;
		PlayerChallenge4.PlayerID = RivalID4;
		PlayerChallenge4.PlayerJiasu =MyLevel_3*0.002f+0.15f;
		PlayerChallenge4.PlayerMaxjiasu = jiasu4;
		PlayerChallenge4.PlayerDanqiTime = 3;
		PlayerChallenge4.PlayerDaodanTime = 3;
		mApp.PlayerChallenge_CarArray.Add(PlayerChallenge4);


			Button_bai.transform.localScale = new Vector3(0,0,0);
		// The first delay is a whole 1..9 seconds before Onsprite2 runs. Invoke finds the method
		// by its string name, so the string must match the method.
		int number_1 = Random.Range(1,10);

			Invoke("Onsprite2", number_1);

				print("Time 1  == "+number_1);

	}

		#region Onsprite2
/// <summary>
/// Reveals row 2 and picks how far the chain jumps. Half the time only row 2 slides in (then
/// Onsprite3). Otherwise a second roll of 1..3 reveals row 2 alone, rows 2–3 (then Onsprite4) or
/// rows 2–4 (then Onsprite5). Row 2 alone thus comes up 2/3 of the time, and each longer jump 1/6.
/// </summary>
void Onsprite2()
	{
		int number = Random.Range(1,3);

		print("Onsprite2  num == "+number);
		if(number == 1)
		{
			float from = -1200;
			float to = 0f;
			sprite2.from = new Vector3(from,162f,1);
			sprite2.to = new Vector3(to,162f,1);;
			sprite2.duration = 0.5f;
			sprite2.PlayForward();
	

			// The next step runs 1..9 whole seconds later.
			int number_1 = Random.Range(1,10);
			print("Time 2  == "+number_1);
			Invoke("Onsprite3", number_1);
		}
		else if(number == 2)
		{
		
						// Rolls 1, 2 or 3, since the upper bound is excluded.
						int number1 = Random.Range(1,4);
			print("Onsprite2  number == "+number1);
				if(number1 == 1)
				{
					float from = -1200;
					float to = 0f;
					sprite2.from = new Vector3(from,162f,1);
					sprite2.to = new Vector3(to,162f,1);;
					sprite2.duration = 0.5f;
					sprite2.PlayForward();
					int number_1 = Random.Range(1,10);
			print("Time 2 == "+number_1);
					Invoke("Onsprite3", number_1);
				}
				else if(number1 == 2)
				{
					float from = -1200;
					float to = 0f;
					sprite2.from = new Vector3(from,162f,1);
					sprite2.to = new Vector3(to,162f,1);;
					sprite2.duration = 0.5f;
					sprite2.PlayForward();
					
					sprite3.from = new Vector3(from,0f,1);
					sprite3.to = new Vector3(to,0f,1);;
					sprite3.duration = 0.5f;
					sprite3.PlayForward();
					int number_1 = Random.Range(1,10);
			print("Time 2  == "+number_1);
					// Skips Onsprite3 because row 3 has already slid in.
					Invoke("Onsprite4", number_1);
				}
				else if(number1 == 3)
				{
					float from = -1200;
					float to = 0f;
					sprite2.from = new Vector3(from,162f,1);
					sprite2.to = new Vector3(to,162f,1);;
					sprite2.duration = 0.5f;
					sprite2.PlayForward();
					
					sprite3.from = new Vector3(from,0f,1);
					sprite3.to = new Vector3(to,0f,1);;
					sprite3.duration = 0.5f;
					sprite3.PlayForward();
					
					sprite4.from = new Vector3(from,-162f,1);
					sprite4.to = new Vector3(to,-162f,1);;
					sprite4.duration = 0.5f;
					sprite4.PlayForward();
					int number_1 = Random.Range(1,10);
			print("Time 2  == "+number_1);
					Invoke("Onsprite5", number_1);
				}
				else if(number1  == 4)
				{

					
					float from = -1200;
					float to = 0f;
					sprite2.from = new Vector3(from,162f,1);
					sprite2.to = new Vector3(to,162f,1);;
					sprite2.duration = 0.5f;
					sprite2.PlayForward();
					
					sprite3.from = new Vector3(from,0f,1);
					sprite3.to = new Vector3(to,0f,1);;
					sprite3.duration = 0.5f;
					sprite3.PlayForward();
					
					sprite4.from = new Vector3(from,-162f,1);
					sprite4.to = new Vector3(to,-162f,1);;
					sprite4.duration = 0.5f;
					sprite4.PlayForward();
					
					sprite5.from = new Vector3(from,-324f,1);
					sprite5.to = new Vector3(to,-324f,1);;
					sprite5.duration = 0.5f;
					sprite5.PlayForward();



					Button_hei.transform.localScale = new Vector3(0,0,0);
					Button_bai.transform.localScale = new Vector3(1,1,1);
				}
		}
	}
		
#endregion

#region Onsprite3
/// <summary>
/// Reveals row 3: half the time alone (then Onsprite4). Otherwise a roll of 1..3 gives row 3 alone,
/// rows 3–4 (then Onsprite5), or rows 3–5. The last case swaps the buttons and schedules nothing
/// further.
/// </summary>
void Onsprite3()
	{
		
		int number = Random.Range(1,3);
		print("Onsprite3  num == "+number);
		if(number == 1)
		{
			float from = -1200;
			float to = 0f;

			sprite3.from = new Vector3(from,0f,1);
			sprite3.to = new Vector3(to,0f,1);;
			sprite3.duration = 0.5f;
			sprite3.PlayForward();
			int number_1 = Random.Range(1,10);
			print("Time 3  == "+number_1);
			Invoke("Onsprite4", number_1);
		}
		else
		{
					int number1 = Random.Range(1,4);
			print("Onsprite3  number == "+number1);
			
			if(number1 == 1)
			{

				float from = -1200;
				float to = 0f;

				sprite3.from = new Vector3(from,0f,1);
				sprite3.to = new Vector3(to,0f,1);;
				sprite3.duration = 0.5f;
				sprite3.PlayForward();
				
				int number_1 = Random.Range(1,10);
				print("Time 3  == "+number_1);
				Invoke("Onsprite4", number_1);
			}
			else if(number1 == 2)
			{
				float from = -1200;
				float to = 0f;
				sprite3.from = new Vector3(from,0f,1);
				sprite3.to = new Vector3(to,0f,1);;
				sprite3.duration = 0.5f;
				sprite3.PlayForward();
				sprite4.from = new Vector3(from,-162f,1);
				sprite4.to = new Vector3(to,-162f,1);;
				sprite4.duration = 0.5f;
				sprite4.PlayForward();
				int number_1 = Random.Range(1,10);
				print("Time 3 == "+number_1);
				// Skips Onsprite4 because row 4 has already slid in.
				Invoke("Onsprite5", number_1);
			}
			else
			{
				float from = -1200;
				float to = 0f;
				sprite3.from = new Vector3(from,0f,1);
				sprite3.to = new Vector3(to,0f,1);;
				sprite3.duration = 0.5f;
				sprite3.PlayForward();
				sprite4.from = new Vector3(from,-162f,1);
				sprite4.to = new Vector3(to,-162f,1);;
				sprite4.duration = 0.5f;
				sprite4.PlayForward();
				
				sprite5.from = new Vector3(from,-324f,1);
				sprite5.to = new Vector3(to,-324f,1);;
				sprite5.duration = 0.5f;
				sprite5.PlayForward();
				
				Button_hei.transform.localScale = new Vector3(0,0,0);
				Button_bai.transform.localScale = new Vector3(1,1,1);
			}
		}
	}
#endregion
		
#region Onsprite4
/// <summary>
/// Reveals row 4 alone (then Onsprite5) with probability 3/4, that is 1/2 + 1/2 × 1/2. Otherwise it
/// reveals rows 4–5 together, swaps the buttons and ends the chain.
/// </summary>
void Onsprite4()
	{
		
		
		int number = Random.Range(1,3);
		print("Onsprite4  num == "+number);
		if(number == 1)
		{
			float from = -1200;
			float to = 0f;
			sprite4.from = new Vector3(from,-162f,1);
			sprite4.to = new Vector3(to,-162f,1);;
			sprite4.duration = 0.5f;
			sprite4.PlayForward();
			
			int number_1 = Random.Range(1,10);
			print("Time 4  == "+number_1);
			Invoke("Onsprite5", number_1);
		}
		else
		{
					int number1 = Random.Range(1,3);
			print("Onsprite4  number == "+number1);
			if(number1 == 1)
			{
				float from = -1200;
				float to = 0f;
				sprite4.from = new Vector3(from,-162f,1);
				sprite4.to = new Vector3(to,-162f,1);;
				sprite4.duration = 0.5f;
				sprite4.PlayForward();
				
				int number_1 = Random.Range(1,10);
				print("Time 4  == "+number_1);
				Invoke("Onsprite5", number_1);
			}
			else
			{
				float from = -1200;
				float to = 0f;
				sprite4.from = new Vector3(from,-162f,1);
				sprite4.to = new Vector3(to,-162f,1);;
				sprite4.duration = 0.5f;
				sprite4.PlayForward();
				
				sprite5.from = new Vector3(from,-324f,1);
				sprite5.to = new Vector3(to,-324f,1);;
				sprite5.duration = 0.5f;
				sprite5.PlayForward();
				
				Button_hei.transform.localScale = new Vector3(0,0,0);
				Button_bai.transform.localScale = new Vector3(1,1,1);
			}
		}

	}
#endregion


#region Onsprite5
	/// <summary>
	/// Final step: slides row 5 in and swaps Button_hei for Button_bai; it schedules nothing
	/// further.
	/// </summary>
	void Onsprite5()
	{

			float from = -1200;
			float to = 0f;
			sprite5.from = new Vector3(from,-324f,1);
			sprite5.to = new Vector3(to,-324f,1);;
			sprite5.duration = 0.5f;
			sprite5.PlayForward();
		Button_hei.transform.localScale = new Vector3(0,0,0);
		Button_bai.transform.localScale = new Vector3(1,1,1);
	}
#endregion

#region 取0-21随机数
/// <summary>
/// Returns 0..21 inclusive, used as an index into each AiName array.
/// </summary>
int GetRand()
{
	int rand = 0;
	rand = Random.Range(0,22);
	return rand;
}
#endregion
	
}
