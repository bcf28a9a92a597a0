/*
 * Fills an upgrade screen for the player's selected car once, when Unity calls Start. Start reads
 * the Player singleton and sets the currency labels. It sets button and sprite names from three
 * string flags. It then branches on the player's Id (1001 to 1006) to pick one of the six car
 * records, and shows that car's four upgrade levels, current and next-level stat values,
 * next-level prices and eight fill bars. The same branch writes the four bar fractions back into
 * Player._NowData, puts the chosen car model at its display pose and moves the other five to a
 * fixed far position. Every reference used is an Inspector field and must be assigned before Start
 * runs.
 */
using UnityEngine;

/// <summary>
/// Keeps no state of its own beyond the Inspector references. Everything shown is computed from
/// Player inside Start, which Unity calls once per component, so later changes to Player do not
/// reach these labels through this class.
/// </summary>
public class IntensifyInit : MonoBehaviour {

	/// <summary>
	/// Six car models, one per Id: Car_1 for 1001 up to Car_6 for 1006. Start moves the matching
	/// one to an on-screen local pose and sends the other five to (0, 200, 0).
	/// </summary>
	public Transform Car_1;
	public Transform Car_2;
	public Transform Car_3;
	public Transform Car_4;
	public Transform Car_5;
	public Transform Car_6;
	/// <summary>
	/// Eight bars whose x scale is set to a stat fraction of at most 1. _tiao1 to _tiao4 and _tiao5
	/// to _tiao8 receive the same four values in the same order (jiasu, Maxjiasu, danqi, daodan),
	/// so each stat is drawn on two bars.
	/// </summary>
	public UISprite _tiao1;
	public UISprite _tiao2;
	public UISprite _tiao3;
	public UISprite _tiao4;
    public UISprite _tiao5;
    public UISprite _tiao6;
    public UISprite _tiao7;
    public UISprite _tiao8;
    /// <summary>
    /// Title sprite; each car branch gives it its own spriteName.
    /// </summary>
    public UISprite _biaoti;
	/// <summary>
	/// Shows Player._gold through ToString. It is set only once, in Start.
	/// </summary>
	public UILabel _gold;
	
	/// <summary>
	/// Level labels for the four upgradable stats in the order jiasu, Maxjiasu, danqi, daodan. The
	/// Label_Now, Label_New and price labels below use the same order.
	/// </summary>
	public UILabel LV_1;
    public UILabel LV_2;
    public UILabel LV_3;
    public UILabel LV_4;
    
    /// <summary>
    /// Current value of each stat, each with its own format: two decimals for jiasu, raw for
    /// Maxjiasu, one decimal for danqi, and a 0 to 100 integer for daodan.
    /// </summary>
    public UILabel Label_Now_1;
    public UILabel Label_Now_2;
    public UILabel Label_Now_3;
    public UILabel Label_Now_4;
    
    /// <summary>
    /// The value each stat would have after one more level. It is computed in Start from fixed
    /// per-level steps, not read from any data table.
    /// </summary>
    public UILabel Label_New_1;
    public UILabel Label_New_2;
    public UILabel Label_New_3;
    public UILabel Label_New_4;

    /// <summary>
    /// Price of the next level of each stat. It equals a per-car base amount times the stat's
    /// current level.
    /// </summary>
    public UILabel jiasu_gold;
    public UILabel Maxjiasu_gold;
    public UILabel danqi_gold;
    public UILabel daodan_gold;

    /// <summary>
    /// Buttons whose normalSprite is chosen from Player.isBuy. These four, buy1 and button always
    /// get the same sprite name together.
    /// </summary>
    public UIButton gold1;
    public UIButton gold2;
    public UIButton gold3;
    public UIButton gold4;
    public UIButton buy1;
    
   /// <summary>
   /// Seven sprites switched by Player.isshow. sprite1 to sprite4 are only renamed when isshow is
   /// exactly "false".
   /// </summary>
   public  UISprite sprite1;
   public  UISprite sprite2;
   public  UISprite sprite3;
   public  UISprite sprite4;
   public  UISprite sprite5;
   public  UISprite sprite6;
   public  UISprite sprite7;

   /// <summary>
   /// button shares the isBuy sprite choice with gold1 to gold4 and buy1. rongyu shows
   /// Player.rongyu_number.
   /// </summary>
   public  UIButton button;
   public  UILabel rongyu;


   /// <summary>
   /// Panel placed at its local origin or 8000 units up, depending on Player.Iskey.
   /// </summary>
   public UIPanel Value;

    // Use this for initialization
  
    void Start () {

        
        // Every value below comes from this one instance. Its Id decides which of _Car1 to _Car6
        // is read.
        Player mPlayer = Player.GetInstance();
		int id = mPlayer.Id;
		// Both currency labels are filled before any Id check, so they are set even when the Id
		// matches no car branch.
		_gold.text = mPlayer._gold.ToString();
		rongyu.text = mPlayer.rongyu_number.ToString();

        // This is an exact, case-sensitive string comparison. A value such as "False", "" or null
        // matches neither this test nor the "true" test, and all seven sprites keep the names they
        // already had.
        if (mPlayer.isshow == "false")
        {

            sprite1.spriteName = "qian_1_1";
            sprite2.spriteName = "qian_2_1";
            sprite3.spriteName = "qian_3_1";
            sprite4.spriteName = "qian_4_1";
            sprite5.spriteName = "libao_29_1";
            sprite6.spriteName = "libao_10-2_1";
            sprite7.spriteName = "libao_10-2_1";




        }

        // When isshow is "true", sprite1 to sprite4 are not touched and keep their scene-set
        // names. sprite5 to sprite7 get the same names as in the "false" case.
        if (mPlayer.isshow == "true")
        {


            sprite5.spriteName = "libao_29_1";
            sprite6.spriteName = "libao_10-2_1";
            sprite7.spriteName = "libao_10-2_1";




        }
		
		// Three-way choice on isBuy: "1" and "0" each select their own sprite. Any other string,
		// including null, falls through to the last branch. All six buttons are always set
		// together, so none is left with a stale sprite.
		if (mPlayer.isBuy == "1") {
			gold1.normalSprite = "libao_goumai";
			gold2.normalSprite = "libao_goumai";
			gold3.normalSprite = "libao_goumai";
			gold4.normalSprite = "libao_goumai";
			buy1.normalSprite = "libao_goumai";
			button.normalSprite = "libao_goumai";
		}
		else if(mPlayer.isBuy == "0")
		{
			
			
			
			gold1.normalSprite = "lingquanniuAYX";
			gold2.normalSprite = "lingquanniuAYX";
			gold3.normalSprite = "lingquanniuAYX";
			gold4.normalSprite = "lingquanniuAYX";
			buy1.normalSprite = "lingquanniuAYX";
			button.normalSprite = "lingquanniuAYX";
		}else{
			
			gold1.normalSprite = "lijiqianggou";
			gold2.normalSprite = "lijiqianggou";
			gold3.normalSprite = "lijiqianggou";
			gold4.normalSprite = "lijiqianggou";
			buy1.normalSprite = "lijiqianggou";
			button.normalSprite = "lijiqianggou";
		}


        // Only the exact string "true" puts Value at its local origin. Anything else moves it 8000
        // units up, which moves it far from its usual place but does not disable it.
        if (mPlayer.Iskey == "true")
        {
            Value.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            Value.transform.localPosition = new Vector3(0, 8000, 0);
        }

        // Each Id from 1001 to 1006 has its own branch doing the same steps on a different car
        // record. Any other Id skips them all, leaving the level, stat and price labels, the bars,
        // the title and the car positions as they were in the scene.
        if (id == 1001)
        {

            
           

            // The levels are shown as stored, with no clamping. The price and Maxjiasu preview
            // below depend on these same level fields.
            LV_1.text = mPlayer._Car1.nItemLevel_jiasu.ToString();
            LV_2.text = mPlayer._Car1.nItemLevel_Maxjiasu.ToString();
            LV_3.text = mPlayer._Car1.nItemLevel_danqi.ToString();
            LV_4.text = mPlayer._Car1.nItemLevel_daodan.ToString();
           
          
            // Shows 100 / (nJiasu / 0.12 * 25), which falls as nJiasu rises. For example, nJiasu
            // 0.12 gives 0.12 / 0.12 * 25 = 25, and 100 / 25 = 4. nJiasu is expected to be
            // positive.
            float ojiasu = 100 / (mPlayer._Car1.nJiasu / 0.12f * 25f);
            // The round trip through "#0.00" rounds to two decimals, and the later ToString drops
            // trailing zeros. So 4.00 shows as "4" and 3.9344 shows as "3.93". Both the format and
            // the Parse use the current culture, so they agree on the decimal separator.
            float data1 = float.Parse(ojiasu.ToString("#0.00"));
            Label_Now_1.text = data1.ToString();
            // The next-level preview assumes each level adds 0.002 to nJiasu. Continuing the
            // example, 0.122 / 0.12 * 25 ≈ 25.42 and 100 / 25.42 ≈ 3.93, shown next to the current
            // 4.
            float ojiasu1 = 100 / ((mPlayer._Car1.nJiasu + 0.002f) / 0.12f * 25f);
            float data2 = float.Parse(ojiasu1.ToString("#0.00"));
            Label_New_1.text = data2.ToString(); 
          
          



            
            // nMaxjiasu is printed as stored, without the rounding used for the other stats.
            Label_Now_2.text = mPlayer._Car1.nMaxjiasu.ToString();
            // The preview step depends on the current level: +3 for levels 1 to 10, +2 for 11 to
            // 20, and +1 for anything else, including 0, negatives and levels above 20. For
            // example, nMaxjiasu 200 at level 12 previews 202.
            if (mPlayer._Car1.nItemLevel_Maxjiasu >= 1 && mPlayer._Car1.nItemLevel_Maxjiasu <= 10)
            {
                Label_New_2.text = (mPlayer._Car1.nMaxjiasu + 3f).ToString();
            }
            else if (mPlayer._Car1.nItemLevel_Maxjiasu >= 11 && mPlayer._Car1.nItemLevel_Maxjiasu <= 20)
            {
                Label_New_2.text = (mPlayer._Car1.nMaxjiasu + 2f).ToString();
            }
            else
            {
                Label_New_2.text = (mPlayer._Car1.nMaxjiasu + 1f).ToString();
            }

            // Rounded to one decimal, and trailing zeros are dropped: 2.34 shows "2.3" and 2.0
            // shows "2".
            float Danqi = mPlayer._Car1.nDanQiTime;
            float data3 = float.Parse(Danqi.ToString("#0.0"));
            Label_Now_3.text = data3.ToString();

            // The preview assumes +0.1 per level and rounds after the addition: 2.34 + 0.1 = 2.44,
            // which shows "2.4".
            float Danqi1 = mPlayer._Car1.nDanQiTime + 0.1f;
            float data4 = float.Parse(Danqi1.ToString("#0.0"));
            Label_New_3.text = data4.ToString();


            // daodan is shown as 100 minus its truncated hundredths. For example, 0.257 * 100 =
            // 25.7, the int cast gives 25, and the label shows 75. Zero or below shows 100, and a
            // daodan above 1 shows a negative number.
            float daodan = mPlayer._Car1.nDaoDanTime;
            int data5 = 0;
            if (daodan <= 0)
            {
                data5 = 100;
            }
            else
            {
                data5 = (int)(daodan * 100);
                data5 = 100 - data5;
            }

            Label_Now_4.text = data5.ToString();

            // The preview assumes daodan drops by 0.01 per level: 0.257 - 0.01 = 0.247 truncates
            // to 24, and the label shows 76. Once the reduced value reaches 0, the preview stays
            // at 100.
            int data6 = 0;
            if (daodan - 0.01f <= 0)
            {
                data6 = 100;
            }
            else
            {
                data6 = (int)((daodan - 0.01f) * 100);
                data6 = 100 - data6;
            }

            Label_New_4.text = data6.ToString();

      

            // _One ends up holding the Maxjiasu ratio and _Two the jiasu ratio, the reverse of the
            // Test_ numbering. Keep that pairing when editing the _NowData and bar assignments
            // further down.
            float _One = 0.0f;
            float _Two = 0.0f;
            float _Three = 0.0f;
            float _Four = 0.0f;
            
            float Test_One = 0.0f;
            float Test_Two = 0.0f;
            float Test_Three = 0.0f;
            float Test_Four = 0.0f;
            
            
            // Each ratio is clamped only from above. nJiasu 0.1 gives 0.25, and anything at or
            // over 0.4 gives 1. A negative stat would pass through as a negative fraction.
            Test_One = mPlayer._Car1.nJiasu / 0.4f;
			if(Test_One >= 1.0f)
			{
				_Two = 1.0f;
			}else{
				_Two = Test_One;

			}
            // The bar is full at 700: nMaxjiasu 350 gives 0.5, and 700 or more gives exactly 1.
            Test_Two = mPlayer._Car1.nMaxjiasu / 700.0f;
			if(Test_Two >= 1.0f)
			{
				_One = 1.0f;
			}else{
				_One = Test_Two;
			}
            // The bar is full at 15: nDanQiTime 3 gives 0.2.
            Test_Three = mPlayer._Car1.nDanQiTime / 15.0f;
			if(Test_Three >= 1.0f)
			{
				_Three = 1.0f;
			}else{
				_Three = Test_Three;
			}
              // This ratio is inverted: daodan 0.25 gives 0.75, and zero or below gives a full 1.
              // For positive daodan the result is already below 1 without clamping, and a daodan
              // above 1 gives a negative value.
              Test_Four = mPlayer._Car1.nDaoDanTime;
			if(Test_Four <= 0.0f)
			{
				_Four = 1.0f;
			}else{
				_Four = 1-Test_Four;
			}
            // Writes the four fractions into Player._NowData, replacing whatever was there. Any
            // code that reads _NowData after this Start sees the selected car's ratios.
            mPlayer._NowData._Maxjiasu = _One;
            mPlayer._NowData._jiasu = _Two;
            mPlayer._NowData._danqi = _Three;
            mPlayer._NowData._daodan = _Four;

            // B + (level - 1) * B is the same as B times the level, with B = 500 for this car.
            // Level 1 costs 500, level 3 shows 1500, and level 0 would show 0.
            float jiasu_um = 500 + (mPlayer._Car1.nItemLevel_jiasu - 1) * 500;
            jiasu_gold.text = jiasu_um.ToString();

            float Max = 500 + (mPlayer._Car1.nItemLevel_Maxjiasu - 1) * 500;
            Maxjiasu_gold.text = Max.ToString();

            float dd = 500 + (mPlayer._Car1.nItemLevel_danqi - 1) * 500;
            // The danqi and daodan prices go through an int cast before printing. The first two
            // prices print the float directly.
            danqi_gold.text = ((int)dd).ToString();

            float db = 500 + (mPlayer._Car1.nItemLevel_daodan - 1) * 500;
            daodan_gold.text = ((int)db).ToString();



            // Only the x scale changes; y and z stay 1. Each bar pair gets one fraction, in the
            // order jiasu, Maxjiasu, danqi, daodan.
            _tiao1.transform.localScale = new Vector3(_Two,1,1);
			_tiao2.transform.localScale = new Vector3(_One,1,1);
			_tiao3.transform.localScale = new Vector3(_Three,1,1);
			_tiao4.transform.localScale = new Vector3(_Four,1,1);
			_tiao5.transform.localScale = new Vector3(_Two,1,1);
			_tiao6.transform.localScale = new Vector3(_One,1,1);
			_tiao7.transform.localScale = new Vector3(_Three,1,1);
			_tiao8.transform.localScale = new Vector3(_Four,1,1);

            // This car's title sprite. Every branch sets _biaoti, so the title always matches the
            // shown car.
            _biaoti.spriteName = "logo_jieda";

            // The selected model goes to a per-car pose that differs mainly in y. Each branch
            // names the other five Transforms explicitly, so adding another car means adding its
            // Transform to every branch.
            Car_1.transform.localPosition = new Vector3(-1.92f, 0.244f, 0.069f);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);

        
        }
        else if (id == 1002)
        {

      

            // Same steps as the 1001 branch, reading _Car2 instead.
            LV_1.text = mPlayer._Car2.nItemLevel_jiasu.ToString();
            LV_2.text = mPlayer._Car2.nItemLevel_Maxjiasu.ToString();
            LV_3.text = mPlayer._Car2.nItemLevel_danqi.ToString();
            LV_4.text = mPlayer._Car2.nItemLevel_daodan.ToString();


            // Same conversion as for Car_1. For example, nJiasu 0.24 gives 0.24 / 0.12 * 25 = 50,
            // and the label shows 2.
            float ojiasu = 100 / (mPlayer._Car2.nJiasu / 0.12f * 25f);
            float data1 = float.Parse(ojiasu.ToString("#0.00"));
            Label_Now_1.text = data1.ToString();
            float ojiasu1 = 100 / ((mPlayer._Car2.nJiasu + 0.002f) / 0.12f * 25f);
            float data2 = float.Parse(ojiasu1.ToString("#0.00"));
            Label_New_1.text = data2.ToString();





            Label_Now_2.text = mPlayer._Car2.nMaxjiasu.ToString();
            // Same level bands: level 10 still previews +3, and level 11 previews +2.
            if (mPlayer._Car2.nItemLevel_Maxjiasu >= 1 && mPlayer._Car2.nItemLevel_Maxjiasu <= 10)
            {
                Label_New_2.text = (mPlayer._Car2.nMaxjiasu + 3f).ToString();
            }
            else if (mPlayer._Car2.nItemLevel_Maxjiasu >= 11 && mPlayer._Car2.nItemLevel_Maxjiasu <= 20)
            {
                Label_New_2.text = (mPlayer._Car2.nMaxjiasu + 2f).ToString();
            }
            else
            {
                Label_New_2.text = (mPlayer._Car2.nMaxjiasu + 1f).ToString();
            }

            float Danqi = mPlayer._Car2.nDanQiTime;
            float data3 = float.Parse(Danqi.ToString("#0.0"));
            Label_Now_3.text = data3.ToString();

            float Danqi1 = mPlayer._Car2.nDanQiTime + 0.1f;
            float data4 = float.Parse(Danqi1.ToString("#0.0"));
            Label_New_3.text = data4.ToString();


            // Same daodan rule. For example, 0.5 gives 100 - 50 = 50 now, and 0.49 gives 51 as the
            // preview.
            float daodan = mPlayer._Car2.nDaoDanTime;
            int data5 = 0;
            if (daodan <= 0)
            {
                data5 = 100;
            }
            else
            {
                data5 = (int)(daodan * 100);
                data5 = 100 - data5;
            }

            Label_Now_4.text = data5.ToString();

            int data6 = 0;
            if (daodan - 0.01f <= 0)
            {
                data6 = 100;
            }
            else
            {
                data6 = (int)((daodan - 0.01f) * 100);
                data6 = 100 - data6;
            }

            Label_New_4.text = data6.ToString();



            float _One = 0.0f;
            float _Two = 0.0f;
            float _Three = 0.0f;
            float _Four = 0.0f;

            float Test_One = 0.0f;
            float Test_Two = 0.0f;
            float Test_Three = 0.0f;
            float Test_Four = 0.0f;


            // Same clamped ratios, now for _Car2. These values overwrite _NowData just as in the
            // first branch.
            Test_One = mPlayer._Car2.nJiasu / 0.4f;
            if (Test_One >= 1.0f)
            {
                _Two = 1.0f;
            }
            else
            {
                _Two = Test_One;

            }
            Test_Two = mPlayer._Car2.nMaxjiasu / 700.0f;
            if (Test_Two >= 1.0f)
            {
                _One = 1.0f;
            }
            else
            {
                _One = Test_Two;
            }
            Test_Three = mPlayer._Car2.nDanQiTime / 15.0f;
            if (Test_Three >= 1.0f)
            {
                _Three = 1.0f;
            }
            else
            {
                _Three = Test_Three;
            }
            Test_Four = mPlayer._Car2.nDaoDanTime;
            if (Test_Four <= 0.0f)
            {
                _Four = 1.0f;
            }
            else
            {
                _Four = 1 - Test_Four;
            }
            // Replaces _NowData with Car_2's fractions.
            mPlayer._NowData._Maxjiasu = _One;
            mPlayer._NowData._jiasu = _Two;
            mPlayer._NowData._danqi = _Three;
            mPlayer._NowData._daodan = _Four;

            // The base price for this car is 1000, so level 2 shows 2000 for each stat.
            float jiasu_um = 1000 + (mPlayer._Car2.nItemLevel_jiasu - 1) * 1000;
            jiasu_gold.text = jiasu_um.ToString();

            float Max = 1000 + (mPlayer._Car2.nItemLevel_Maxjiasu - 1) * 1000;
            Maxjiasu_gold.text = Max.ToString();

            float dd = 1000 + (mPlayer._Car2.nItemLevel_danqi - 1) * 1000;
            danqi_gold.text = ((int)dd).ToString();

            float db = 1000 + (mPlayer._Car2.nItemLevel_daodan - 1) * 1000;
            daodan_gold.text = ((int)db).ToString();


            // Same bar pairing as for Car_1.
            _tiao1.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao2.transform.localScale = new Vector3(_One, 1, 1);
            _tiao3.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao4.transform.localScale = new Vector3(_Four, 1, 1);
            _tiao5.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao6.transform.localScale = new Vector3(_One, 1, 1);
            _tiao7.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao8.transform.localScale = new Vector3(_Four, 1, 1);

            // Car_2 gets its own title sprite and pose. The other five models are sent to (0, 200,
            // 0).
            _biaoti.spriteName = "logo_baoshijie";

            Car_2.transform.localPosition = new Vector3(-1.92f, 0.32f, 0.69f);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);
        }
        else if (id == 1003)
        {



            // Same steps again, reading _Car3.
            LV_1.text = mPlayer._Car3.nItemLevel_jiasu.ToString();
            LV_2.text = mPlayer._Car3.nItemLevel_Maxjiasu.ToString();
            LV_3.text = mPlayer._Car3.nItemLevel_danqi.ToString();
            LV_4.text = mPlayer._Car3.nItemLevel_daodan.ToString();


            // Same formula. For example, nJiasu 0.06 gives 12.5 in the denominator, and the label
            // shows 8.
            float ojiasu = 100 / (mPlayer._Car3.nJiasu / 0.12f * 25f);
            float data1 = float.Parse(ojiasu.ToString("#0.00"));
            Label_Now_1.text = data1.ToString();
            float ojiasu1 = 100 / ((mPlayer._Car3.nJiasu + 0.002f) / 0.12f * 25f);
            float data2 = float.Parse(ojiasu1.ToString("#0.00"));
            Label_New_1.text = data2.ToString();





            Label_Now_2.text = mPlayer._Car3.nMaxjiasu.ToString();
            // Same level bands. Level 25 falls in the last case and previews +1.
            if (mPlayer._Car3.nItemLevel_Maxjiasu >= 1 && mPlayer._Car3.nItemLevel_Maxjiasu <= 10)
            {
                Label_New_2.text = (mPlayer._Car3.nMaxjiasu + 3f).ToString();
            }
            else if (mPlayer._Car3.nItemLevel_Maxjiasu >= 11 && mPlayer._Car3.nItemLevel_Maxjiasu <= 20)
            {
                Label_New_2.text = (mPlayer._Car3.nMaxjiasu + 2f).ToString();
            }
            else
            {
                Label_New_2.text = (mPlayer._Car3.nMaxjiasu + 1f).ToString();
            }

            float Danqi = mPlayer._Car3.nDanQiTime;
            float data3 = float.Parse(Danqi.ToString("#0.0"));
            Label_Now_3.text = data3.ToString();

            // The preview again adds 0.1 before rounding: 4.96 becomes 5.06, which shows "5.1".
            float Danqi1 = mPlayer._Car3.nDanQiTime + 0.1f;
            float data4 = float.Parse(Danqi1.ToString("#0.0"));
            Label_New_3.text = data4.ToString();


            // Same truncation rule. For example, 0.1 gives 100 - 10 = 90.
            float daodan = mPlayer._Car3.nDaoDanTime;
            int data5 = 0;
            if (daodan <= 0)
            {
                data5 = 100;
            }
            else
            {
                data5 = (int)(daodan * 100);
                data5 = 100 - data5;
            }

            Label_Now_4.text = data5.ToString();

            int data6 = 0;
            if (daodan - 0.01f <= 0)
            {
                data6 = 100;
            }
            else
            {
                data6 = (int)((daodan - 0.01f) * 100);
                data6 = 100 - data6;
            }

            Label_New_4.text = data6.ToString();



            float _One = 0.0f;
            float _Two = 0.0f;
            float _Three = 0.0f;
            float _Four = 0.0f;

            float Test_One = 0.0f;
            float Test_Two = 0.0f;
            float Test_Three = 0.0f;
            float Test_Four = 0.0f;


            // Same clamped ratios, read from _Car3.
            Test_One = mPlayer._Car3.nJiasu / 0.4f;
            if (Test_One >= 1.0f)
            {
                _Two = 1.0f;
            }
            else
            {
                _Two = Test_One;

            }
            Test_Two = mPlayer._Car3.nMaxjiasu / 700.0f;
            if (Test_Two >= 1.0f)
            {
                _One = 1.0f;
            }
            else
            {
                _One = Test_Two;
            }
            Test_Three = mPlayer._Car3.nDanQiTime / 15.0f;
            if (Test_Three >= 1.0f)
            {
                _Three = 1.0f;
            }
            else
            {
                _Three = Test_Three;
            }
            Test_Four = mPlayer._Car3.nDaoDanTime;
            if (Test_Four <= 0.0f)
            {
                _Four = 1.0f;
            }
            else
            {
                _Four = 1 - Test_Four;
            }
            // Replaces _NowData with Car_3's fractions.
            mPlayer._NowData._Maxjiasu = _One;
            mPlayer._NowData._jiasu = _Two;
            mPlayer._NowData._danqi = _Three;
            mPlayer._NowData._daodan = _Four;

            // The base price for this car is 1500, so level 4 shows 6000.
            float jiasu_um = 1500 + (mPlayer._Car3.nItemLevel_jiasu - 1) * 1500;
            jiasu_gold.text = jiasu_um.ToString();

            float Max = 1500 + (mPlayer._Car3.nItemLevel_Maxjiasu - 1) * 1500;
            Maxjiasu_gold.text = Max.ToString();

            float dd = 1500 + (mPlayer._Car3.nItemLevel_danqi - 1) * 1500;
            danqi_gold.text = ((int)dd).ToString();

            float db = 1500 + (mPlayer._Car3.nItemLevel_daodan - 1) * 1500;
            daodan_gold.text = ((int)db).ToString();


            _tiao1.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao2.transform.localScale = new Vector3(_One, 1, 1);
            _tiao3.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao4.transform.localScale = new Vector3(_Four, 1, 1);
            _tiao5.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao6.transform.localScale = new Vector3(_One, 1, 1);
            _tiao7.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao8.transform.localScale = new Vector3(_Four, 1, 1);

            // Car_3's title sprite. The model pose follows, with the other five moved away.
            _biaoti.spriteName = "logo_hummer";

            Car_3.transform.localPosition = new Vector3(-1.92f, 0.231f, 0.069f);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);

        }
        else if (id == 1004)
        {



            // Same steps, reading _Car4.
            LV_1.text = mPlayer._Car4.nItemLevel_jiasu.ToString();
            LV_2.text = mPlayer._Car4.nItemLevel_Maxjiasu.ToString();
            LV_3.text = mPlayer._Car4.nItemLevel_danqi.ToString();
            LV_4.text = mPlayer._Car4.nItemLevel_daodan.ToString();
           
           
            // Same formula. For example, nJiasu 0.3 gives 62.5 in the denominator, and the label
            // shows 1.6.
            float ojiasu = 100 / (mPlayer._Car4.nJiasu / 0.12f * 25f);
            float data1 = float.Parse(ojiasu.ToString("#0.00"));
            Label_Now_1.text = data1.ToString();
            float ojiasu1 = 100 / ((mPlayer._Car4.nJiasu + 0.002f) / 0.12f * 25f);
            float data2 = float.Parse(ojiasu1.ToString("#0.00"));
            Label_New_1.text = data2.ToString();





            Label_Now_2.text = mPlayer._Car4.nMaxjiasu.ToString();
            // Same level bands for the Maxjiasu preview.
            if (mPlayer._Car4.nItemLevel_Maxjiasu >= 1 && mPlayer._Car4.nItemLevel_Maxjiasu <= 10)
            {
                Label_New_2.text = (mPlayer._Car4.nMaxjiasu + 3f).ToString();
            }
            else if (mPlayer._Car4.nItemLevel_Maxjiasu >= 11 && mPlayer._Car4.nItemLevel_Maxjiasu <= 20)
            {
                Label_New_2.text = (mPlayer._Car4.nMaxjiasu + 2f).ToString();
            }
            else
            {
                Label_New_2.text = (mPlayer._Car4.nMaxjiasu + 1f).ToString();
            }

            float Danqi = mPlayer._Car4.nDanQiTime;
            float data3 = float.Parse(Danqi.ToString("#0.0"));
            Label_Now_3.text = data3.ToString();

            float Danqi1 = mPlayer._Car4.nDanQiTime + 0.1f;
            float data4 = float.Parse(Danqi1.ToString("#0.0"));
            Label_New_3.text = data4.ToString();


            // Same daodan display. A value of 0 shows 100 both now and as the preview.
            float daodan = mPlayer._Car4.nDaoDanTime;
            int data5 = 0;
            if (daodan <= 0)
            {
                data5 = 100;
            }
            else
            {
                data5 = (int)(daodan * 100);
                data5 = 100 - data5;
            }

            Label_Now_4.text = data5.ToString();

            int data6 = 0;
            if (daodan - 0.01f <= 0)
            {
                data6 = 100;
            }
            else
            {
                data6 = (int)((daodan - 0.01f) * 100);
                data6 = 100 - data6;
            }

            Label_New_4.text = data6.ToString();
             
           

            float _One = 0.0f;
            float _Two = 0.0f;
            float _Three = 0.0f;
            float _Four = 0.0f;

            float Test_One = 0.0f;
            float Test_Two = 0.0f;
            float Test_Three = 0.0f;
            float Test_Four = 0.0f;


            // Same clamped ratios, read from _Car4.
            Test_One = mPlayer._Car4.nJiasu / 0.4f;
            if (Test_One >= 1.0f)
            {
                _Two = 1.0f;
            }
            else
            {
                _Two = Test_One;

            }
            Test_Two = mPlayer._Car4.nMaxjiasu / 700.0f;
            if (Test_Two >= 1.0f)
            {
                _One = 1.0f;
            }
            else
            {
                _One = Test_Two;
            }
            Test_Three = mPlayer._Car4.nDanQiTime / 15.0f;
            if (Test_Three >= 1.0f)
            {
                _Three = 1.0f;
            }
            else
            {
                _Three = Test_Three;
            }
            Test_Four = mPlayer._Car4.nDaoDanTime;
            if (Test_Four <= 0.0f)
            {
                _Four = 1.0f;
            }
            else
            {
                _Four = 1 - Test_Four;
            }
            // Replaces _NowData with Car_4's fractions.
            mPlayer._NowData._Maxjiasu = _One;
            mPlayer._NowData._jiasu = _Two;
            mPlayer._NowData._danqi = _Three;
            mPlayer._NowData._daodan = _Four;

            // The base price for this car is 2000, so level 5 shows 10000.
            float jiasu_um = 2000 + (mPlayer._Car4.nItemLevel_jiasu - 1) * 2000;
            jiasu_gold.text = jiasu_um.ToString();

            float Max = 2000 + (mPlayer._Car4.nItemLevel_Maxjiasu - 1) * 2000;
            Maxjiasu_gold.text = Max.ToString();

            float dd = 2000 + (mPlayer._Car4.nItemLevel_danqi - 1) * 2000;
            danqi_gold.text = ((int)dd).ToString();

            float db = 2000 + (mPlayer._Car4.nItemLevel_daodan - 1) * 2000;
            daodan_gold.text = ((int)db).ToString();


            _tiao1.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao2.transform.localScale = new Vector3(_One, 1, 1);
            _tiao3.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao4.transform.localScale = new Vector3(_Four, 1, 1);
            _tiao5.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao6.transform.localScale = new Vector3(_One, 1, 1);
            _tiao7.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao8.transform.localScale = new Vector3(_Four, 1, 1);

            // Car_4's title sprite and pose. Car_1 to Car_3, Car_5 and Car_6 move to (0, 200, 0).
            _biaoti.spriteName = "logo_audiu";
            Car_4.transform.localPosition = new Vector3(-1.92f, 0.26f, 0.069f);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);

        }
        else if (id == 1005)
        {

            

            // Same steps, reading _Car5.
            LV_1.text = mPlayer._Car5.nItemLevel_jiasu.ToString();
            LV_2.text = mPlayer._Car5.nItemLevel_Maxjiasu.ToString();
            LV_3.text = mPlayer._Car5.nItemLevel_danqi.ToString();
            LV_4.text = mPlayer._Car5.nItemLevel_daodan.ToString();


            // Same formula and the same two-decimal rounding, with the preview assuming a step of
            // 0.002.
            float ojiasu = 100 / (mPlayer._Car5.nJiasu / 0.12f * 25f);
            float data1 = float.Parse(ojiasu.ToString("#0.00"));
            Label_Now_1.text = data1.ToString();
            float ojiasu1 = 100 / ((mPlayer._Car5.nJiasu + 0.002f) / 0.12f * 25f);
            float data2 = float.Parse(ojiasu1.ToString("#0.00"));
            Label_New_1.text = data2.ToString();




            Label_Now_2.text = mPlayer._Car5.nMaxjiasu.ToString();
            // Same level bands for the Maxjiasu preview.
            if (mPlayer._Car5.nItemLevel_Maxjiasu >= 1 && mPlayer._Car5.nItemLevel_Maxjiasu <= 10)
            {
                Label_New_2.text = (mPlayer._Car5.nMaxjiasu + 3f).ToString();
            }
            else if (mPlayer._Car5.nItemLevel_Maxjiasu >= 11 && mPlayer._Car5.nItemLevel_Maxjiasu <= 20)
            {
                Label_New_2.text = (mPlayer._Car5.nMaxjiasu + 2f).ToString();
            }
            else
            {
                Label_New_2.text = (mPlayer._Car5.nMaxjiasu + 1f).ToString();
            }

            float Danqi = mPlayer._Car5.nDanQiTime;
            float data3 = float.Parse(Danqi.ToString("#0.0"));
            Label_Now_3.text = data3.ToString();

            float Danqi1 = mPlayer._Car5.nDanQiTime + 0.1f;
            float data4 = float.Parse(Danqi1.ToString("#0.0"));
            Label_New_3.text = data4.ToString();


            // Same daodan rule with truncation toward zero.
            float daodan = mPlayer._Car5.nDaoDanTime;
            int data5 = 0;
            if (daodan <= 0)
            {
                data5 = 100;
            }
            else
            {
                data5 = (int)(daodan * 100);
                data5 = 100 - data5;
            }

            Label_Now_4.text = data5.ToString();

            int data6 = 0;
            if (daodan - 0.01f <= 0)
            {
                data6 = 100;
            }
            else
            {
                data6 = (int)((daodan - 0.01f) * 100);
                data6 = 100 - data6;
            }

            Label_New_4.text = data6.ToString();



            float _One = 0.0f;
            float _Two = 0.0f;
            float _Three = 0.0f;
            float _Four = 0.0f;

            float Test_One = 0.0f;
            float Test_Two = 0.0f;
            float Test_Three = 0.0f;
            float Test_Four = 0.0f;


            // Same clamped ratios, read from _Car5.
            Test_One = mPlayer._Car5.nJiasu / 0.4f;
            if (Test_One >= 1.0f)
            {
                _Two = 1.0f;
            }
            else
            {
                _Two = Test_One;

            }
            Test_Two = mPlayer._Car5.nMaxjiasu / 700.0f;
            if (Test_Two >= 1.0f)
            {
                _One = 1.0f;
            }
            else
            {
                _One = Test_Two;
            }
            Test_Three = mPlayer._Car5.nDanQiTime / 15.0f;
            if (Test_Three >= 1.0f)
            {
                _Three = 1.0f;
            }
            else
            {
                _Three = Test_Three;
            }
            Test_Four = mPlayer._Car5.nDaoDanTime;
            if (Test_Four <= 0.0f)
            {
                _Four = 1.0f;
            }
            else
            {
                _Four = 1 - Test_Four;
            }
            // Replaces _NowData with Car_5's fractions.
            mPlayer._NowData._Maxjiasu = _One;
            mPlayer._NowData._jiasu = _Two;
            mPlayer._NowData._danqi = _Three;
            mPlayer._NowData._daodan = _Four;

            // The base price for this car is 2500, so level 2 shows 5000.
            float jiasu_um = 2500 + (mPlayer._Car5.nItemLevel_jiasu - 1) * 2500;
            jiasu_gold.text = jiasu_um.ToString();

            float Max = 2500 + (mPlayer._Car5.nItemLevel_Maxjiasu - 1) * 2500;
            Maxjiasu_gold.text = Max.ToString();

            float dd = 2500 + (mPlayer._Car5.nItemLevel_danqi - 1) * 2500;
            danqi_gold.text = ((int)dd).ToString();

            float db = 2500 + (mPlayer._Car5.nItemLevel_daodan - 1) * 2500;
            daodan_gold.text = ((int)db).ToString();


            _tiao1.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao2.transform.localScale = new Vector3(_One, 1, 1);
            _tiao3.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao4.transform.localScale = new Vector3(_Four, 1, 1);
            _tiao5.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao6.transform.localScale = new Vector3(_One, 1, 1);
            _tiao7.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao8.transform.localScale = new Vector3(_Four, 1, 1);

            // Car_5's title sprite and pose. The other five models are sent away.
            _biaoti.spriteName = "logo_lanbo";
            Car_5.transform.localPosition = new Vector3(-1.92f, 0.221f, 0.069f);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_6.transform.localPosition = new Vector3(0, 200, 0);

        }
        else if (id == 1006)
        {


            // Same steps, reading _Car6.
            LV_1.text = mPlayer._Car6.nItemLevel_jiasu.ToString();
            LV_2.text = mPlayer._Car6.nItemLevel_Maxjiasu.ToString();
            LV_3.text = mPlayer._Car6.nItemLevel_danqi.ToString();
            LV_4.text = mPlayer._Car6.nItemLevel_daodan.ToString();


            // Same formula and rounding as the other cars.
            float ojiasu = 100 / (mPlayer._Car6.nJiasu / 0.12f * 25f);
            float data1 = float.Parse(ojiasu.ToString("#0.00"));
            Label_Now_1.text = data1.ToString();
            float ojiasu1 = 100 / ((mPlayer._Car6.nJiasu + 0.002f) / 0.12f * 25f);
            float data2 = float.Parse(ojiasu1.ToString("#0.00"));
            Label_New_1.text = data2.ToString();




            Label_Now_2.text = mPlayer._Car6.nMaxjiasu.ToString();
            // Same level bands for the Maxjiasu preview.
            if (mPlayer._Car6.nItemLevel_Maxjiasu >= 1 && mPlayer._Car6.nItemLevel_Maxjiasu <= 10)
            {
                Label_New_2.text = (mPlayer._Car6.nMaxjiasu + 3f).ToString();
            }
            else if (mPlayer._Car6.nItemLevel_Maxjiasu >= 11 && mPlayer._Car6.nItemLevel_Maxjiasu <= 20)
            {
                Label_New_2.text = (mPlayer._Car6.nMaxjiasu + 2f).ToString();
            }
            else
            {
                Label_New_2.text = (mPlayer._Car6.nMaxjiasu + 1f).ToString();
            }

            float Danqi = mPlayer._Car6.nDanQiTime;
            float data3 = float.Parse(Danqi.ToString("#0.0"));
            Label_Now_3.text = data3.ToString();

            float Danqi1 = mPlayer._Car6.nDanQiTime + 0.1f;
            float data4 = float.Parse(Danqi1.ToString("#0.0"));
            Label_New_3.text = data4.ToString();


            // Same daodan display and preview rule.
            float daodan = mPlayer._Car6.nDaoDanTime;
            int data5 = 0;
            if (daodan <= 0)
            {
                data5 = 100;
            }
            else
            {
                data5 = (int)(daodan * 100);
                data5 = 100 - data5;
            }

            Label_Now_4.text = data5.ToString();

            int data6 = 0;
            if (daodan - 0.01f <= 0)
            {
                data6 = 100;
            }
            else
            {
                data6 = (int)((daodan - 0.01f) * 100);
                data6 = 100 - data6;
            }

            Label_New_4.text = data6.ToString();



            float _One = 0.0f;
            float _Two = 0.0f;
            float _Three = 0.0f;
            float _Four = 0.0f;

            float Test_One = 0.0f;
            float Test_Two = 0.0f;
            float Test_Three = 0.0f;
            float Test_Four = 0.0f;


            // Same clamped ratios, read from _Car6.
            Test_One = mPlayer._Car6.nJiasu / 0.4f;
            if (Test_One >= 1.0f)
            {
                _Two = 1.0f;
            }
            else
            {
                _Two = Test_One;

            }
            Test_Two = mPlayer._Car6.nMaxjiasu / 700.0f;
            if (Test_Two >= 1.0f)
            {
                _One = 1.0f;
            }
            else
            {
                _One = Test_Two;
            }
            Test_Three = mPlayer._Car6.nDanQiTime / 15.0f;
            if (Test_Three >= 1.0f)
            {
                _Three = 1.0f;
            }
            else
            {
                _Three = Test_Three;
            }
            Test_Four = mPlayer._Car6.nDaoDanTime;
            if (Test_Four <= 0.0f)
            {
                _Four = 1.0f;
            }
            else
            {
                _Four = 1 - Test_Four;
            }
            // Replaces _NowData with Car_6's fractions.
            mPlayer._NowData._Maxjiasu = _One;
            mPlayer._NowData._jiasu = _Two;
            mPlayer._NowData._danqi = _Three;
            mPlayer._NowData._daodan = _Four;

            // The base price for this car is 3000, the highest of the six, so level 10 shows
            // 30000.
            float jiasu_um = 3000 + (mPlayer._Car6.nItemLevel_jiasu - 1) * 3000;
            jiasu_gold.text = jiasu_um.ToString();

            float Max = 3000 + (mPlayer._Car6.nItemLevel_Maxjiasu - 1) * 3000;
            Maxjiasu_gold.text = Max.ToString();

            float dd = 3000 + (mPlayer._Car6.nItemLevel_danqi - 1) * 3000;
            danqi_gold.text = ((int)dd).ToString();

            float db = 3000 + (mPlayer._Car6.nItemLevel_daodan - 1) * 3000;
            daodan_gold.text = ((int)db).ToString();


            _tiao1.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao2.transform.localScale = new Vector3(_One, 1, 1);
            _tiao3.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao4.transform.localScale = new Vector3(_Four, 1, 1);
            _tiao5.transform.localScale = new Vector3(_Two, 1, 1);
            _tiao6.transform.localScale = new Vector3(_One, 1, 1);
            _tiao7.transform.localScale = new Vector3(_Three, 1, 1);
            _tiao8.transform.localScale = new Vector3(_Four, 1, 1);

            // Car_6's title sprite and pose. Car_1 to Car_5 are moved to (0, 200, 0).
            _biaoti.spriteName = "logo_falali";
            Car_6.transform.localPosition = new Vector3(-1.92f, 0.226f, 0.069f);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

        }
    }
	
}
