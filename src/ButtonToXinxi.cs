/*
 * Handles level-select clicks for five chapters of five stages each, and in Pose posts a signed
 * record of device and package fields to url. Each OnButtonX_Y reads the shared Player singleton.
 * Most handlers return early when the stage's player_guanka entry has guanka_suo false. Otherwise
 * a handler writes the stage fields into Player and loads the DiTuXinXi scene. Each chapter's
 * fifth handler first checks that chapter's award field; if it is nonzero, the handler updates
 * sprite and panel and stays on this screen. Pose hashes a field list with Md5Hash, encodes the
 * result with toBase64, posts it, and stores the reply in Player.SDK_009.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;//加密用的引用，必须引用
using System.Text;//加密用的引用，必须引用
using System.Collections;

public class ButtonToXinxi : MonoBehaviour {
	/// <summary>
	/// Moved to local position (0,0,0) by a fifth-stage handler when that chapter's award field is
	/// nonzero.
	/// </summary>
	public UIPanel panel;
	/// <summary>
	/// Its normalSprite is chosen from Player.isBuy in that same fifth-stage branch.
	/// </summary>
	public UIButton sprite;
	string url = "http://pay.example/api/getpay/";
	
	
	/// <summary>
	/// Sizes the char buffer at 4 characters for every started 3-byte group, which equals the
	/// padded Base64 length, so the new string has no unused trailing characters; e.g. 10 bytes
	/// give ceil(10 / 3) = 4 groups and 16 characters. An empty array gives an empty string.
	/// </summary>
	public string toBase64(byte[] binBuffer){
		//算法：3字节转为4字节
		int groupCount =(int)Math.Ceiling(((double)binBuffer.Length/3))*4;
		char[] charArray=new char[groupCount];
		Convert.ToBase64CharArray(binBuffer,0,binBuffer.Length,charArray,0);
		string str=new string(charArray);
		return str;
	}
	
	/// <summary>
	/// Hashes the Encoding.Default bytes of input with MD5 and writes each of the 16 digest bytes
	/// as two lowercase hex digits, giving 32 characters; e.g. byte 0x0A becomes "0a".
	/// </summary>
	static string Md5Hash(string input)
	{
		//md5是个类
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		//对输入的字节数据进行hash计算
		byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(input));
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < hash.Length; i++)
		{
			//再对每个加密后的byte都换成字符串表示
			sb.Append(hash[i].ToString("x2"));//此要用到缓冲区
		}
		
		return sb.ToString();
		
	}
	
	/// <summary>
	/// Coroutine, so it must be run through StartCoroutine; yield return getData suspends it until
	/// the request completes. num and key go only into the hashed text and are not sent, while the
	/// other seven fields are sent alongside the digest.
	/// </summary>
	IEnumerator Pose()
	{
		Player play=Player.GetInstance();
		string key = "YOUR_SIGN_KEY";//密钥
		string num="7";

		// Unity's per-device identifier; it is the first field in both the hashed and the sent
		// strings.
		string device_id = UnityEngine.SystemInfo.deviceUniqueIdentifier;

		string mobile_id="71";
		string package_name="com.jalledex.jisupiaoyi";
		string service_code="009";
		string gameVersionCode = string.Empty;

		// Needs an Android player whose current activity has a getType method returning a string;
		// the using blocks release both Java references after the call.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){   //首先创建一个jc的UnityPlayer
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){   //UnityPlayer需要得到一个当前的Activity
				gameVersionCode = jo.Call<string>("getType");  //执行当前Activity内的方法
			}
		}
		string isDebug = "2";

		string channelId = string.Empty;

		// Same bridge again for getChannelId; channelId is the last field before num and key in
		// the hashed text.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){   //首先创建一个jc的UnityPlayer
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){   //UnityPlayer需要得到一个当前的Activity
				channelId = jo.Call<string> ("getChannelId");     //执行当前Activity内的方法
			}
		}

		string split1 = "&";

		string split0 = "|";

		//组合加密字符串
		string dataText = device_id + split1 + mobile_id + split1 + package_name + split1 + service_code + split1 + gameVersionCode + split1 + isDebug + split1 + channelId + num + key;

		// The hashed text joins seven fields with '&' and then appends num and key with no
		// separator, e.g. channelId "c1" gives a tail of "&c1" + "7" + key; any change to field
		// order, separators or these constants changes the digest.
		string md5 = Md5Hash (dataText);

		// The sent text joins the same seven fields with '|' and adds the 32-character hex digest
		// as an eighth field, so it splits into eight parts as long as no field itself contains
		// '|'.
		string code = device_id + split0 + mobile_id + split0 + package_name + split0 + service_code + split0 + gameVersionCode + split0 + isDebug + split0 + channelId + split0 + md5;

		print ("code = " + code);

		// Encoded with Encoding.Default, the same encoding Md5Hash uses for its input.
		byte[] byteArray = System.Text.Encoding.Default.GetBytes (code);
		
		string base64 = toBase64 (byteArray);

		WWWForm form = new WWWForm ();
		// The whole payload travels in the single form field str.
		form.AddField ("str", base64);
		
		print ("base64 = " + base64);
		// Supplying a WWWForm makes WWW send a POST.
		WWW getData = new WWW (url,form);
		yield return getData;
		// On failure only the error is logged and SDK_009 keeps its old value; on success the raw
		// response text replaces it.
		if (getData.error != null) {
			Debug.Log(getData.error);
		} else {
			Debug.Log(getData.text);
			play.SDK_009 = getData.text;
		}
	}
	
	
	
	/// <summary>
	/// Stage 1 of chapter 1 has no guanka_suo check, so it can always be entered. All handlers
	/// share one pattern: leixing is the stage position 1–5, guankaID is "100" + chapter + "_" +
	/// stage, player_code is the chapter, and Nownumber is (chapter − 1) × 5 + (stage − 1), here 0.
	/// </summary>
	public void OnButton1_1()
	{
		
		Player play=Player.GetInstance();
		play.player_leixing=1;
		play.player_guankaID="1001_1";
		play.player_code=1;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=0;
		
	}
	public void OnButton1_2()
	{
		Player play=Player.GetInstance();
		// player_guanka is indexed by the same number later stored in Nownumber; a false
		// guanka_suo turns the click into a no-op and leaves Player unchanged.
		if (!play.player_guanka[1].guanka_suo) {
			return;
		}
		play.player_leixing=2;
		play.player_guankaID="1001_2";
		play.player_code=1;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=1;
	}
	public void OnButton1_3()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[2].guanka_suo) {
			return;
		}
		play.player_leixing=3;
		play.player_guankaID="1001_3";
		play.player_code=1;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=2;
		
	}
	public void OnButton1_4()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[3].guanka_suo) {
			return;
		}
		play.player_leixing=4;
		play.player_guankaID="1001_4";
		play.player_code=1;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=3;
		
	}
	/// <summary>
	/// Fifth stage: when award_1 is nonzero the click does not enter the stage; it sets award to 1,
	/// picks the button sprite and moves panel, leaving the stage fields as they were.
	/// </summary>
	public void OnButton1_5()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[4].guanka_suo) {
			return;
		}
		
		
		if(play.award_1!=0)
		{
			play.award=1;
			// isBuy is compared as a string: "1" and "0" each pick their own sprite, and any other
			// value, null included, picks lijiqianggou.
			if(play.isBuy=="1")
			{
				sprite.normalSprite="libao_goumai";
			}
			else if(play.isBuy=="0")
			{
				sprite.normalSprite="lingquanniuAYX";
			}
			else
			{
				sprite.normalSprite="lijiqianggou";
			}
			if(play.isshow=="true")
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			else
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			return;
		}
		
		
		play.player_leixing=5;
		play.player_guankaID="1001_5";
		play.player_code=1;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=4;
		
	}
	/// <summary>
	/// Chapter 2 starts at index 5: this handler checks player_guanka[5] and stores Nownumber 5,
	/// that is (2 − 1) × 5 + 0.
	/// </summary>
	public void OnButton2_1()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[5].guanka_suo) {
			return;
		}
		play.player_leixing=1;
		play.player_guankaID="1002_1";
		play.player_code=2;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=5;
	}
	public void OnButton2_2()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[6].guanka_suo) {
			return;
		}
		play.player_leixing=2;
		play.player_guankaID="1002_2";
		play.player_code=2;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=6;
		
	}
	public void OnButton2_3()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[7].guanka_suo) {
			return;
		}
		play.player_leixing=3;
		play.player_guankaID="1002_3";
		play.player_code=2;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=7;
		
	}
	public void OnButton2_4()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[8].guanka_suo) {
			return;
		}
		play.player_leixing=4;
		play.player_guankaID="1002_4";
		play.player_code=2;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=8;
	}
	/// <summary>
	/// Same award branch as OnButton1_5, keyed on award_2 and setting award to 2.
	/// </summary>
	public void OnButton2_5()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[9].guanka_suo) {
			return;
		}
		
		if(play.award_2!=0)
		{
			play.award=2;
			if(play.isBuy=="1")
			{
				sprite.normalSprite="libao_goumai";
			}
			else if(play.isBuy=="0")
			{
				sprite.normalSprite="lingquanniuAYX";
			}
			else
			{
				sprite.normalSprite="lijiqianggou";
			}
			if(play.isshow=="true")
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			else
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			return;
		}
		
		play.player_leixing=5;
		play.player_guankaID="1002_5";
		play.player_code=2;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=9;
		
	}
	public void OnButton3_1()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[10].guanka_suo) {
			return;
		}
		play.player_leixing=1;
		play.player_guankaID="1003_1";
		play.player_code=3;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=10;
		
	}
	public void OnButton3_2()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[11].guanka_suo) {
			return;
		}
		play.player_leixing=2;
		play.player_guankaID="1003_2";
		play.player_code=3;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=11;
		
	}
	public void OnButton3_3()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[12].guanka_suo) {
			return;
		}
		play.player_leixing=3;
		play.player_guankaID="1003_3";
		play.player_code=3;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=12;
		
	}
	public void OnButton3_4()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[13].guanka_suo) {
			return;
		}
		play.player_leixing=4;
		play.player_guankaID="1003_4";
		play.player_code=3;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=13;
		
	}
	/// <summary>
	/// Chapter 3's fifth stage uses award_3 and index 14, that is (3 − 1) × 5 + 4.
	/// </summary>
	public void OnButton3_5()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[14].guanka_suo) {
			return;
		}
		if(play.award_3!=0)
		{
			play.award=3;
			if(play.isBuy=="1")
			{
				sprite.normalSprite="libao_goumai";
			}
			else if(play.isBuy=="0")
			{
				sprite.normalSprite="lingquanniuAYX";
			}
			else
			{
				sprite.normalSprite="lijiqianggou";
			}
			if(play.isshow=="true")
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			else
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			return;
		}
		play.player_leixing=5;
		play.player_guankaID="1003_5";
		play.player_code=3;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=14;
		
	}
	public void OnButton4_1()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[15].guanka_suo) {
			return;
		}
		play.player_leixing=1;
		play.player_guankaID="1004_1";
		play.player_code=4;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=15;
		
	}
	public void OnButton4_2()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[16].guanka_suo) {
			return;
		}
		play.player_leixing=2;
		play.player_guankaID="1004_2";
		play.player_code=4;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=16;
		
	}
	public void OnButton4_3()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[17].guanka_suo) {
			return;
		}
		play.player_leixing=3;
		play.player_guankaID="1004_3";
		play.player_code=4;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=17;
		
	}
	public void OnButton4_4()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[18].guanka_suo) {
			return;
		}
		play.player_leixing=4;
		play.player_guankaID="1004_4";
		play.player_code=4;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=18;
		
	}
	public void OnButton4_5()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[19].guanka_suo) {
			return;
		}
		
		if(play.award_4!=0)
		{
			play.award=4;
			if(play.isBuy=="1")
			{
				sprite.normalSprite="libao_goumai";
			}
			else if(play.isBuy=="0")
			{
				sprite.normalSprite="lingquanniuAYX";
			}
			else
			{
				sprite.normalSprite="lijiqianggou";
			}
			if(play.isshow=="true")
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			else
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			return;
		}
		play.player_leixing=5;
		play.player_guankaID="1004_5";
		play.player_code=4;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=19;
		
	}
	public void OnButton5_1()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[20].guanka_suo) {
			return;
		}
		play.player_leixing=1;
		play.player_guankaID="1005_1";
		play.player_code=5;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=20;
		
	}
	public void OnButton5_2()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[21].guanka_suo) {
			return;
		}
		play.player_leixing=2;
		play.player_guankaID="1005_2";
		play.player_code=5;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=21;
		
	}
	public void OnButton5_3()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[22].guanka_suo) {
			return;
		}
		play.player_leixing=3;
		play.player_guankaID="1005_3";
		play.player_code=5;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=22;
		
	}
	public void OnButton5_4()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[23].guanka_suo) {
			return;
		}
		play.player_leixing=4;
		play.player_guankaID="1005_4";
		play.player_code=5;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=23;
		
	}
	/// <summary>
	/// Last handler: index 24 is the highest player_guanka entry read in this class, so
	/// player_guanka needs at least 25 entries.
	/// </summary>
	public void OnButton5_5()
	{
		Player play=Player.GetInstance();
		if (!play.player_guanka[24].guanka_suo) {
			return;
		}
		if(play.award_5!=0)
		{
			play.award=5;
			if(play.isBuy=="1")
			{
				sprite.normalSprite="libao_goumai";
			}
			else if(play.isBuy=="0")
			{
				sprite.normalSprite="lingquanniuAYX";
			}
			else
			{
				sprite.normalSprite="lijiqianggou";
			}
			if(play.isshow=="true")
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			else
			{
				panel.transform.localPosition = new Vector3(0, 0, 0);
			}
			return;
		}
		play.player_leixing=5;
		play.player_guankaID="1005_5";
		play.player_code=5;
		Application.LoadLevel("DiTuXinXi");
		play.Nownumber=24;
		
	}
}
