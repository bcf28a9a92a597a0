/*
 * Spends gold to raise one level of the current car, picked by player.Id, and refreshes the labels
 * and two scaled bars to match. OnJiaSuDu charges the level times a per-car price (500 for 1001,
 * rising by 500 per id up to 3000 for 1006). On success it calls Car_level, then UpGold for the
 * labels, SetShuXing for the bar tween, and OnInitAction after 0.2 s. On failure it swaps the
 * button sprite and moves the chongzhi panel instead. Pose is a separate coroutine that posts an
 * MD5-signed, Base64-encoded field and keeps the reply on the Player singleton.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class JiaSuDu : MonoBehaviour {
	
	public UISprite _tiao1;
	public TweenScale _tiao1Scale;
	
	public UISprite _tiao5;
	public TweenScale _tiao5Scale;

	public UILabel gold;
	public UILabel LV_1;
	public UILabel Label_Now_1;
	public UILabel Label_New_1;
	public UILabel jiasu_gold;
	public UIPanel chongzhi;
	public UIButton sprite;
	
	/// <summary>
	/// Address that Pose posts its form to; it is read nowhere else.
	/// </summary>
	string url = "http://pay.example/Api_wf_p_alonepay/getalonepay_x/";
	
	/// <summary>
	/// Sizes the char buffer to the exact Base64 length, four chars per started group of three
	/// bytes, so ToBase64CharArray fills it with no gap; e.g. 7 bytes gives ceil(7/3) = 3 groups,
	/// 12 chars with padding, and an empty array gives an empty string.
	/// </summary>
	public string toBase64(byte[] binBuffer)
	{
		int nSize2 = (int)System.Math.Ceiling(binBuffer.Length / 3.0) * 4;
            char[] chrBuffer = new char[nSize2];
            System.Convert.ToBase64CharArray(binBuffer, 0, binBuffer.Length, chrBuffer, 0);
            string strResult = new string(chrBuffer);
            return strResult;
	}

	/// <summary>
	/// Hashes the Encoding.Default bytes of input and returns the 16-byte digest as 32 lowercase
	/// hex characters, two per byte through the x2 format.
	/// </summary>
	static string Md5Hash(string input)
	{
		System.Security.Cryptography.MD5 md5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] data = md5Hasher.ComputeHash(System.Text.Encoding.Default.GetBytes(input));
        StringBuilder sBuilder = new StringBuilder();

        for (int i = 0; i < data.Length; i++)
        {
            sBuilder.Append(data[i].ToString("x2"));
        }

        return sBuilder.ToString();
	}
	
	/// <summary>
	/// Coroutine that signs a fixed set of fields, posts them and stores the reply; it yields once
	/// while the request runs.
	/// </summary>
	IEnumerator Pose()
	{
		Player player = Player.GetInstance();
		
		string key = "YOUR_SIGN_KEY";
		
		string num = "7";
		
		string code1 = SystemInfo.deviceUniqueIdentifier;
		
		string code2 = "71";
		
		string code3 = "com.example.jisupiaoyi";
		
		string code4 = "007";
		
		string code5 = string.Empty;
		// Asks the current Android activity for getType through the Unity Java bridge; the using
		// blocks dispose both Java references after the call.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
				code5 = jo.Call<string>("getType");
            }
		}
		
		string code6 = "29";
		
		string code7 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
				code7 = jo.Call<string>("getChannelId");
            }
		}
		
		string code8 = "&";
		
		string code9 = "|";
		
		// Joins code1 to code7 with & and appends num and key straight after code7 with no
		// separator, so the digest covers num and key although neither is sent.
		string strr = code1 + code8 + code2 + code8 + code3 + code8 + code4 + code8 + code5 + code8 + code6 + code8 + code7 + num + key;
		
		string md5 = Md5Hash(strr);
		
		// The sent text holds the same seven fields joined by | and ends with the digest, eight
		// fields in all.
		string code = code1 + code9 + code2 + code9 + code3 + code9 + code4 + code9 + code5 + code9 + code6 + code9 + code7 + code9 + md5;
		
		print("code = " + code);
		
		// Uses Encoding.Default again, the same encoding as the hashing step.
		byte[] byteArray = System.Text.Encoding.Default.GetBytes(code);
		string base64  = toBase64(byteArray);
		
		
		WWWForm form = new WWWForm();
		form.AddField("str", base64);
		
		print("base64 = " + base64);
		WWW getData =  new WWW(url, form);
		
		
		// Yielding the WWW suspends the coroutine until the request finishes; error is null only
		// when it succeeded.
		yield return getData;
		if(getData.error != null)
		{
			Debug.Log(getData.error);
		}
		else
		{
			Debug.Log(getData.text);
			
			// Only a successful reply is stored, so on error SDK_007 keeps its earlier value.
			player.SDK_007 = getData.text;
		}
	}
	
	/// <summary>
	/// Runs one upgrade for the car chosen by player.Id; ids outside 1001 to 1006 do nothing. Price
	/// is current level times the car's multiplier, e.g. car 1003 at level 4 costs 4 × 1500 = 6000.
	/// </summary>
	public void OnJiaSuDu()
	{
		
		Player player = Player.GetInstance();
		if(player.Id == 1001)
		{
			int jiasu = player._Car1.nItemLevel_jiasu * 500;
			
			// The returned flag alone picks the branch: true runs the level-up, false the shortage
			// UI.
			bool isUseGold = player.UseGold(jiasu);
			
			if(isUseGold)
			{
				


				// Car_level runs before UpGold and SetShuXing so both read the car's values after
				// it.
				player.Car_level(1001 , 1);
	
				UpGold(1001);
						
				// OnInitAction is invoked by name after 0.2 s, the same length as the tween
				// SetShuXing starts next.
				Invoke("OnInitAction",0.2f);
					
				SetShuXing(1001);
				
			}
			else
			{
				
				Player _player = Player.GetInstance();
				// On a failed charge the sprite depends on isBuy being the string "1"; the
				// chongzhi panel is then placed at its local origin.
				if(_player.isBuy == "1")
					sprite.normalSprite = "libao_goumai";
				else
					sprite.normalSprite = "lingquanniuAYX";
				
				
				if(_player.isshow == "true")
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				else
					chongzhi.transform.localPosition = new Vector3(0,0,0);
			}
			
		}
		
		else if(player.Id == 1002)
		{
			// Same flow as car 1001 with a multiplier of 1000.
			int jiasu = player._Car2.nItemLevel_jiasu * 1000;
			
			bool isUseGold = player.UseGold(jiasu);
			
			if(isUseGold)
			{
				
				player.Car_level(1002 , 1);
						
				UpGold(1002);
						
				Invoke("OnInitAction",0.2f);
					
				SetShuXing(1002);
				
			}
			else
			{
				Player _player = Player.GetInstance();
				if(_player.isBuy == "1")
					sprite.normalSprite = "libao_goumai";
				else
					sprite.normalSprite = "lingquanniuAYX";
				
				
				if(_player.isshow == "true")
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				else
					chongzhi.transform.localPosition = new Vector3(0,0,0);
			}
			
		}
		
		else if(player.Id == 1003)
		{
			int jiasu = player._Car3.nItemLevel_jiasu * 1500;
			
			bool isUseGold = player.UseGold(jiasu);
			
			if(isUseGold)
			{
				
				player.Car_level(1003 , 1);
						
				UpGold(1003);
						
				Invoke("OnInitAction",0.2f);
					
				SetShuXing(1003);
				
			}
			else
			{
				
				Player _player = Player.GetInstance();
				if(_player.isBuy == "1")
					sprite.normalSprite = "libao_goumai";
				else
					sprite.normalSprite = "lingquanniuAYX";
				
				
				if(_player.isshow == "true")
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				else
					chongzhi.transform.localPosition = new Vector3(0,0,0);
			}
			
		}
		
		else if(player.Id == 1004)
		{
			int jiasu = player._Car4.nItemLevel_jiasu * 2000;
			
			bool isUseGold = player.UseGold(jiasu);
			
			if(isUseGold)
			{

				
				player.Car_level(1004 , 1);
						
				UpGold(1004);
						
				Invoke("OnInitAction",0.2f);
					
				SetShuXing(1004);
				
			}
			else
			{
				Player _player = Player.GetInstance();
				if(_player.isBuy == "1")
					sprite.normalSprite = "libao_goumai";
				else
					sprite.normalSprite = "lingquanniuAYX";
				
				
				if(_player.isshow == "true")
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				else
					chongzhi.transform.localPosition = new Vector3(0,0,0);
			}
			
		}
		
		else if(player.Id == 1005)
		{
			int jiasu = player._Car5.nItemLevel_jiasu * 2500;
			
			bool isUseGold = player.UseGold(jiasu);
			
			if(isUseGold)
			{
				
				player.Car_level(1005 , 1);
						
				UpGold(1005);
						
				Invoke("OnInitAction",0.2f);
					
				SetShuXing(1005);
				
			}
			else
			{
				Player _player = Player.GetInstance();
				if(_player.isBuy == "1")
					sprite.normalSprite = "libao_goumai";
				else
					sprite.normalSprite = "lingquanniuAYX";
				
				
				if(_player.isshow == "true")
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				else
					chongzhi.transform.localPosition = new Vector3(0,0,0);
			}
			
		}
		
		else if(player.Id == 1006)
		{
			// Highest multiplier, 3000 per level.
			int jiasu = player._Car6.nItemLevel_jiasu * 3000;
			
			bool isUseGold = player.UseGold(jiasu);
			
			if(isUseGold)
			{
				
				player.Car_level(1006 , 1);
						
				UpGold(1006);
						
				Invoke("OnInitAction",0.2f);
					
				SetShuXing(1006);
				
			}
			else
			{
				
				Player _player = Player.GetInstance();
				if(_player.isBuy == "1")
					sprite.normalSprite = "libao_goumai";
				else
					sprite.normalSprite = "lingquanniuAYX";
				
				
				if(_player.isshow == "true")
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				else
					chongzhi.transform.localPosition = new Vector3(0,0,0);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Refreshes gold, level and price labels for car id and shows two derived numbers, the current
	/// one from nJiasu and a preview from nJiasu + 0.002. Both use 100 / ((v / 0.12) × 25); e.g.
	/// nJiasu 0.12 gives 100 / 25 = 4, and 0.122 gives about 3.93.
	/// </summary>
	void UpGold(int id)
	{
		Player player = Player.GetInstance();
		
		gold.text = player._gold.ToString();
		
		if(id == 1001)
		{
			LV_1.text = player._Car1.nItemLevel_jiasu.ToString();
			
			// Same formula as OnJiaSuDu, so the label shows what the next call for this car will
			// charge while the level is unchanged.
			int jiasu = player._Car1.nItemLevel_jiasu * 500;
			
			jiasu_gold.text = jiasu.ToString();
			
			float Now_1 = 100 / ((player._Car1.nJiasu / 0.12f) * 25);
			// Formatting with "#0.00" rounds to two decimals, and printing the parsed float drops
			// trailing zeros, so 4.00 shows as 4.
			float Now_1_ = float.Parse(Now_1.ToString("#0.00"));
			Label_Now_1.text = Now_1_.ToString();
			
			float New_1 = 100 / (((player._Car1.nJiasu + 0.002f) / 0.12f) * 25);
			float New_1_ = float.Parse(New_1.ToString("#0.00"));
			Label_New_1.text = New_1_.ToString();
			
		}
		else if(id == 1002)
		{
			LV_1.text = player._Car2.nItemLevel_jiasu.ToString();
			
			int jiasu = player._Car2.nItemLevel_jiasu * 1000;
			
			jiasu_gold.text = jiasu.ToString();
			
			float Now_1 = 100 / ((player._Car2.nJiasu / 0.12f) * 25);
			float Now_1_ = float.Parse(Now_1.ToString("#0.00"));
			Label_Now_1.text = Now_1_.ToString();
			
			float New_1 = 100 / (((player._Car2.nJiasu + 0.002f) / 0.12f) * 25);
			float New_1_ = float.Parse(New_1.ToString("#0.00"));
			Label_New_1.text = New_1_.ToString();
			
		}
		
		else if(id == 1003)
		{
			LV_1.text = player._Car3.nItemLevel_jiasu.ToString();
			
			int jiasu = player._Car3.nItemLevel_jiasu * 1500;
			
			jiasu_gold.text = jiasu.ToString();
			
			float Now_1 = 100 / ((player._Car3.nJiasu / 0.12f) * 25);
			float Now_1_ = float.Parse(Now_1.ToString("#0.00"));
			Label_Now_1.text = Now_1_.ToString();
			
			float New_1 = 100 / (((player._Car3.nJiasu + 0.002f) / 0.12f) * 25);
			float New_1_ = float.Parse(New_1.ToString("#0.00"));
			Label_New_1.text = New_1_.ToString();
			
		}
		
		else if(id == 1004)
		{
			LV_1.text = player._Car4.nItemLevel_jiasu.ToString();
			
			int jiasu = player._Car4.nItemLevel_jiasu * 2000;
			
			jiasu_gold.text = jiasu.ToString();
			
			float Now_1 = 100 / ((player._Car4.nJiasu / 0.12f) * 25);
			float Now_1_ = float.Parse(Now_1.ToString("#0.00"));
			Label_Now_1.text = Now_1_.ToString();
			
			float New_1 = 100 / (((player._Car4.nJiasu + 0.002f) / 0.12f) * 25);
			float New_1_ = float.Parse(New_1.ToString("#0.00"));
			Label_New_1.text = New_1_.ToString();
			
		}
		
		else if(id == 1005)
		{
			LV_1.text = player._Car5.nItemLevel_jiasu.ToString();
			
			int jiasu = player._Car5.nItemLevel_jiasu * 2500;
			
			jiasu_gold.text = jiasu.ToString();
			
			float Now_1 = 100 / ((player._Car5.nJiasu / 0.12f) * 25);
			float Now_1_ = float.Parse(Now_1.ToString("#0.00"));
			Label_Now_1.text = Now_1_.ToString();
			
			float New_1 = 100 / (((player._Car5.nJiasu + 0.002f) / 0.12f) * 25);
			float New_1_ = float.Parse(New_1.ToString("#0.00"));
			Label_New_1.text = New_1_.ToString();
			
		}
		
		else if(id == 1006)
		{
			LV_1.text = player._Car6.nItemLevel_jiasu.ToString();
			
			int jiasu = player._Car6.nItemLevel_jiasu * 3000;
			
			jiasu_gold.text = jiasu.ToString();
			
			float Now_1 = 100 / ((player._Car6.nJiasu / 0.12f) * 25);
			float Now_1_ = float.Parse(Now_1.ToString("#0.00"));
			Label_Now_1.text = Now_1_.ToString();
			
			float New_1 = 100 / (((player._Car6.nJiasu + 0.002f) / 0.12f) * 25);
			float New_1_ = float.Parse(New_1.ToString("#0.00"));
			Label_New_1.text = New_1_.ToString();
			
		}
		
	}
	
	
	
	/// <summary>
	/// Tweens both bars from the stored fill in player._NowData._jiasu to the car's new fill, then
	/// saves the new fill for the next call. The fill is nJiasu / 0.4 capped at 1, e.g. 0.3 gives
	/// 0.75 and 0.5 gives 1.
	/// </summary>
	void SetShuXing(int ID)
	{

		Player player = Player.GetInstance();

		float now_jiasu = player._NowData._jiasu;

		// Snaps both bars to the stored fill first, so the tween starts where the previous call
		// left them.
		_tiao1.transform.localScale = new Vector3(now_jiasu,1,1);
		_tiao5.transform.localScale = new Vector3(now_jiasu,1,1);
		CarData NowData;
		
		// Holds only the computed fill; for an ID with no matching case its _jiasu is not set
		// here.
		NowData = new CarData();
		

		float L = 0f;
		switch (ID) 
		{
		case 1001:
			L = (player._Car1.nJiasu) / 0.4f;
			if(L >= 1f)
			{
				NowData._jiasu = 1f;
			}
			else
			{
				NowData._jiasu = L;
			}
			break;
		case 1002:
			L = (player._Car2.nJiasu) / 0.4f;
			if(L >= 1f)
			{
				NowData._jiasu = 1f;
			}
			else
			{
				NowData._jiasu = L;
			}
			break;
		case 1003:
			L = (player._Car3.nJiasu) / 0.4f;
			if(L >= 1f)
			{
				NowData._jiasu = 1f;
			}
			else
			{
				NowData._jiasu = L;
			}
			break;
		case 1004:
			L = (player._Car4.nJiasu) / 0.4f;
			if(L >= 1f)
			{
				NowData._jiasu = 1f;
			}
			else
			{
				NowData._jiasu = L;
			}
			break;
		case 1005:
			L = (player._Car5.nJiasu) / 0.4f;
			if(L >= 1f)
			{
				NowData._jiasu = 1f;
			}
			else
			{
				NowData._jiasu = L;
			}
			break;
		case 1006:
			L = (player._Car6.nJiasu) / 0.4f;
			if(L >= 1f)
			{
				NowData._jiasu = 1f;
			}
			else
			{
				NowData._jiasu = L;
			}
			break;
		}
		
		// Read before the write at the end of the method replaces it, so the tween starts from the
		// old fill.
		float NowJiaSu = player._NowData._jiasu;
		float JiaSu = NowData._jiasu;
		
		_tiao1Scale.from = new Vector3 (NowJiaSu,1,0);
		_tiao1Scale.to = new Vector3 (JiaSu,1,1);
		// Both tweens last 0.2 s, the delay OnInitAction is invoked with.
		_tiao1Scale.duration = 0.2f;
		_tiao1Scale.PlayForward();
		
		_tiao5Scale.from = new Vector3 (NowJiaSu,1,0);
		_tiao5Scale.to = new Vector3 (JiaSu,1,1);
		_tiao5Scale.duration = 0.2f;
		_tiao5Scale.PlayForward();
		
		// Storing last makes this fill the start of the next upgrade's tween and the value
		// OnInitAction reads.
		player._NowData._jiasu = NowData._jiasu;
		
	}
	
	/// <summary>
	/// Runs 0.2 s after an upgrade; sets both tweens' from and to to the stored fill with 0.01 s
	/// duration and plays them in reverse, so each bar's x scale lands on that fill.
	/// </summary>
	void OnInitAction()
	{
		
		Player player = Player.GetInstance();
		
		float NowJiaSu = player._NowData._jiasu;
		float JiaSu = player._NowData._jiasu;
		
		_tiao1Scale.from = new Vector3 (NowJiaSu,1,0);
		_tiao1Scale.to = new Vector3 (JiaSu,1,1);
		_tiao1Scale.duration = 0.01f;
		_tiao1Scale.PlayReverse();
		
		_tiao5Scale.from = new Vector3 (NowJiaSu,1,0);
		_tiao5Scale.to = new Vector3 (JiaSu,1,1);
		_tiao5Scale.duration = 0.01f;
		_tiao5Scale.PlayReverse();
	}
}
