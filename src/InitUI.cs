/*
 * Fills a menu screen from the shared Player singleton at start: counters and the player name go
 * into labels, panels are placed by position, and button and banner sprites are picked from string
 * flags on Player. Start also schedules Atcion, which keeps rescheduling itself and SetClose, so a
 * sliding notice with a random name and amount repeats for as long as this object lives.
 */
using UnityEngine;

public class InitUI : MonoBehaviour {
	public UISprite _shouchong;
	public UIPanel _fenqian;
	public UIPanel _Xinshou;
	public UIPanel _Jishu;
	public UILabel _danqi;
	public UILabel _daodan;
	public UILabel _goldNumber;

	public UIPanel name;
	public UILabel playername;

	public UIPanel jishulibao;
	public UIButton button;
	public UIButton button_huodong;
	public UIButton buy2;
	public UIButton button_daoju;

	public UIButton libao_6B;
	public UIButton gold1;
	public UIButton gold2;
	public UIButton gold3;
	public UIButton gold4;

	public UIPanel huodong;
	public UIPanel daoju;

	public UISprite sprite1;
	public UISprite sprite2;
	public UISprite sprite3;
	public UISprite sprite4;
	public UISprite sprite5;
	public UISprite sprite6;
	public UISprite sprite7;
	public UISprite sprite8;

	public UISprite libao_6;

	public BoxCollider[] box;

	public UISprite Number;
	public UILabel rongyu;
	public UISprite tishi_29;

	public UIButton KDD_button;


	//20秒弹窗新特效数据获取
	public UILabel name_label;
	public UILabel player_name;
	public UILabel gold_label;
	public TweenPosition pos;
	public UILabel pos2;
	public UIPanel Value;
    public UIPanel DaoJu;
	public UILabel Hb_number;

    public GameObject Gobject;
	// Use this for initialization
	void Start () 
	{
		// The first notice comes 20 seconds after start, and Atcion schedules each later one
		// itself.
		Invoke("Atcion" , 20f);
        Player _player = Player.GetInstance();
        // The flags are strings, so only the exact text "true" matches and any other value, null
        // included, takes the else branch.
        if (_player.ts_kongzhi == "true")
        {
            Gobject.SetActive(true);
        }
        else
        {
            Gobject.SetActive(false);
        }
		_goldNumber.text = _player._gold.ToString();
		Hb_number.text = _player.hb_numer.ToString();
		// Value is moved only when Iskey is "true"; otherwise it keeps its scene position.
		if(_player.Iskey == "true")
		{
			Value.transform.localPosition = Vector3.zero;
		}
		// DaoJu goes to the origin only when guankaLibao is true and Iskey is "true"; both other
		// cases put it 10000 units up.
		if(_player.guankaLibao == true)
		{
			if(_player.Iskey == "true")
			{
				DaoJu.transform.localPosition = new Vector3(0,0,0);
			}
			else
			{
                DaoJu.transform.localPosition = new Vector3(0, 10000, 0);
			}
		}
		else
		{
            DaoJu.transform.localPosition = new Vector3(0, 10000, 0);
		}

		// There are three sprite sets: "1", "0", and everything else, null included. The main
		// button gets "kaishi_goumai" in both the "1" set and the fallback set.
		if(_player.isBuy == "1")
		{
			libao_6B.normalSprite = "libao_goumai";
			gold1.normalSprite = "libao_goumai";
			gold2.normalSprite = "libao_goumai";
			gold3.normalSprite = "libao_goumai";
			gold4.normalSprite = "libao_goumai";
			button_huodong.normalSprite = "libao_goumai";
			button_daoju.normalSprite = "libao_goumai";
			button.normalSprite = "kaishi_goumai";
			buy2.normalSprite = "libao_goumai";
			KDD_button.normalSprite = "libao_goumai";
		}
		else if(_player.isBuy == "0")
		{
			libao_6B.normalSprite = "lingquanniuAYX";
			gold1.normalSprite = "lingquanniuAYX";
			gold2.normalSprite = "lingquanniuAYX";
			gold3.normalSprite = "lingquanniuAYX";
			gold4.normalSprite = "lingquanniuAYX";
			button_huodong.normalSprite = "lingquanniuAYX";
			button_daoju.normalSprite = "lingquanniuAYX";
			button.normalSprite = "lingquanniuAYX";
			buy2.normalSprite = "lingquanniuAYX";
            KDD_button.normalSprite = "lingquanniuAYX";
		}
		else
		{
			libao_6B.normalSprite = "lijiqianggou";
			gold1.normalSprite = "lijiqianggou";
			gold2.normalSprite = "lijiqianggou";
			gold3.normalSprite = "lijiqianggou";
			gold4.normalSprite = "lijiqianggou";
			button_huodong.normalSprite = "lijiqianggou";
			button_daoju.normalSprite = "lijiqianggou";
			button.normalSprite = "kaishi_goumai";
			buy2.normalSprite = "lijiqianggou";
            KDD_button.normalSprite = "lijiqianggou";
		}

		// If isshow is neither "false" nor "true", none of these sprites change and tishi_29 keeps
		// its scale.
		if(_player.isshow == "false")
		{
			sprite1.spriteName = "qian_1_1";
			sprite2.spriteName = "qian_2_1";
			sprite3.spriteName = "qian_3_1";
			sprite4.spriteName = "qian_4_1";
			sprite5.spriteName = "libao_29_1";
			sprite6.spriteName = "libao_29_1";
			sprite7.spriteName = "libao_29_1";
			sprite8.spriteName = "libao_10_1";
			libao_6.spriteName = "libao_6_1";
			tishi_29.transform.localScale = new Vector3(0,0,0);
		}
		// This branch leaves sprite1 to sprite5 and tishi_29 as set in the scene.
		if(_player.isshow == "true")
		{
			sprite6.spriteName = "libao_29_1";
			sprite7.spriteName = "libao_29";
			sprite8.spriteName = "libao_10_1";
			libao_6.spriteName = "libao_6_1";
		}

		// JHLB_Close.OnOpen clears meizi2, so after that panel has been opened, Number is scaled
		// to zero here.
		if(_player.meizi2 == true)
		{
			Number.transform.localScale = new Vector3(1,1,1);
		}
		else
		{
			Number.transform.localScale = new Vector3(0,0,0);
		}
		print(_player.Iskey);
		string playname = _player.player_name;
		if(playname == null)
		{
			// Takes one random pick from each of the four AiName arrays.
			string Key = _player.AiName1[GetRand()] + _player.AiName2[GetRand()] + _player.AiName3[GetRand()] + _player.AiName4[GetRand()];
			
			_player.SavePlayerName(Key);
		}
		else if(_player.LB_MT_TC == true)
		{
			if(_player.Iskey == "true")
			{
				_player.LB_MT_TC = false;
			}
			else
			{
				_player.LB_MT_TC = false;
			}
		}
		rongyu.text = _player.rongyu_number.ToString();
		 
		
		// It is cleared whichever branch ran above, so LB_MT_TC is always false after Start.
		_player.LB_MT_TC = false;
		playername.text = _player.player_name;
		_danqi.text = _player._Nitrogen.ToString();
		_daodan.text = _player._Missile.ToString();
		
	}
	
	/// <summary>
	/// Random.Range with ints excludes its upper bound, so this returns 0 to 21, and each AiName
	/// array needs at least 22 entries.
	/// </summary>
	private int GetRand()
	{
		int number = 0;
		number = Random.Range(0 , 22);
		return number;
	}

	/// <summary>
	/// The tween waits 5 seconds, then slides from x 248 to -800 over 10 seconds. For a call at
	/// t=20, the slide runs from t=25 to t=35, SetClose fires at t=36 and the next Atcion at t=40.
	/// </summary>
	private void Atcion()
	{
		Player _player = Player.GetInstance();

		float x = 248;
		float x2 = -800;
		
		pos.from = new Vector3(x , 0 , 0);
		pos.to = new Vector3(x2 , 0 , 0);
		pos.duration = 10;
		pos.delay = 5;
		pos.PlayForward();
		string Key = _player.AiName1[GetRand()] + _player.AiName2[GetRand()] + _player.AiName3[GetRand()] + _player.AiName4[GetRand()];
		player_name.text = Key;

		// The int range gives 1 to 4, so exactly one of the four amounts is written.
		int R = Random.Range(1,5);
		if(R == 1){gold_label.text = "30";}
		if(R == 2){gold_label.text = "50";}
		if(R == 3){gold_label.text = "100";}
		if(R == 4){gold_label.text = "200";}

		pos2.transform.localPosition = new Vector3(248,0,0);
		Invoke("Atcion" , 20f);
		Invoke("SetClose" , 16f);
	}
	/// <summary>
	/// Both ends are -800 with a 0.1 second reverse, so the notice holds at -800 until the next
	/// Atcion restarts the tween from 248.
	/// </summary>
	private void SetClose()
	{
		float x = -800;
		float x2 = -800;
		
		pos.from = new Vector3(x , 0 , 0);
		pos.to = new Vector3(x2 , 0 , 0);
		pos.duration = 0.1f;
		pos.delay = 0f;
		pos.PlayReverse();
	}
}
