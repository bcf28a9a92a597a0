/*
 * Runs the upgrade panel for the selected car's nMaxjiasu stat, and separately posts a signed
 * device record to a server. OnZuiGaoSu charges gold through the Player singleton and hands the
 * level change to Player.Car_level. UpGold then redraws the labels, and SetShuXing tweens both
 * bars from the stored fraction to the new one. OnInitAction runs 0.2 seconds later and settles
 * the bars there. When gold is short, the offer button's sprite is chosen instead and the chongzhi
 * panel is moved into place. Pose builds and signs the device record and keeps the server's reply
 * on Player; _NowData._Maxjiasu carries the bar fraction between calls.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography; 
using System.Text;


public class ZuiGaoSu : MonoBehaviour {

	/// <summary>
	/// _tiao2 and _tiao6 always receive the same value, and each is animated by its own TweenScale
	/// below.
	/// </summary>
	public UISprite _tiao2;
	public TweenScale _tiao2Scale;
	public UISprite _tiao6;
	public TweenScale _tiao6Scale;

	public UILabel gold;//金币
	public UILabel LV_2;//当前等级
	public UILabel Label_Now_2;//当前速度
	public UILabel Label_New_2;//升级后速度
	public UILabel MaxSudu_gold;//花费金币

	public UIPanel chongzhi;
	public UIButton sprite;


	/// <summary>
	/// Endpoint that Pose posts its Base64 form field to.
	/// </summary>
	string url = "http://pay.example/Api_wf_p_alonepay/getalonepay_x/";
	//把byte数组nonce转换为base64格式
	public  string toBase64(byte[] binBuffer)
	{
		// Base64 turns every 3 bytes into 4 characters and pads the last group, so ceil(n/3)*4 is
		// the exact output length: 10 bytes give ceil(3.33) = 4 groups, 16 characters. An empty
		// array gives an empty string.
		int charCount = (int) System.Math.Ceiling(binBuffer.Length / 3d) * 4;
		
		char[] charBuffer = new char[charCount];	
		System.Convert.ToBase64CharArray(binBuffer,0,binBuffer.Length,charBuffer,0);
		string strOut = new string(charBuffer);
		return strOut;
	}

	// 创建一个md5加密算法key
	private static string Md5Hash(string input)
	{
		//md5加密的一系列操作
		MD5CryptoServiceProvider md5serviceprovider = new MD5CryptoServiceProvider();
		byte[] resultbyte = md5serviceprovider.ComputeHash(Encoding.Default.GetBytes(input));
		StringBuilder strbuilder = new StringBuilder();
		// Each of the 16 hash bytes becomes two lowercase hex digits, giving a 32-character
		// string.
		for (int i = 0; i < resultbyte.Length; i++)
		{
			strbuilder.Append(resultbyte[i].ToString("x2"));
		}
		return strbuilder.ToString();
	}

	//注册抓取数据
	IEnumerator Pose()
	{
		// Yields on a web request, so it must be started as a coroutine; the Player instance is
		// fetched first so the reply can be stored on it after the wait.
		Player player = Player.GetInstance();
		//平台密钥key
		string key = "YOUR_PLATFORM_KEY";

		//继续游戏id
		string num = "7";

		//设备id
		string code1 = UnityEngine.SystemInfo.deviceUniqueIdentifier;

		//游戏ID
		string code2 = "YOUR_GAME_ID";

		//游戏包名
		string code3 = "com.example.jisupiaoyi";

		//登录渠道ID
		string code4 = "007";

		//设备型号
		string code5 = string.Empty;
		// Device model here and channel id below are read by calling methods on the current
		// Android activity, so this needs an Android player whose activity defines getType and
		// getChannelId.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				code5 = jo.Call<string>("getType");
			}
		}

		//游戏版本号
		string code6 = "29";

		//渠道ID
		string code7 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				code7 = jo.Call<string>("getChannelId");
			}
		}

		// The signed text joins code1 to code7 with "&", then appends num and key straight after
		// code7. The payload joins the same seven fields with "|" and ends with the hash, so num
		// and key travel only inside the hash.
		string code8 = "&";

		//字符串|分割符
		string code9 = "|"; 
		//生成md5加密字符串
		string str = code1 + code8 + code2 + code8 + code3 + code8 + code4 + code8 + code5 + code8 + code6 + code8 + code7 + num + key;
		//得到md5的key
		string md5 = Md5Hash(str);

		//生成整体加密字符串
		string code = code1 + code9 + code2 + code9 + code3 + code9 + code4 + code9 + code5 + code9 + code6 + code9 + code7 + code9 + md5;
		print("code = " + code);

		//把字符串进行编码
		byte[] byteArray = System.Text.Encoding.Default.GetBytes(code); 

		//把字符串进行base64编码
		string base64 = toBase64(byteArray);

		//把base64编码后的字符串传入传输表单中
		WWWForm form = new WWWForm();
		// The whole Base64 payload goes out as a single form field named str.
		form.AddField("str", base64);

		print("base64 = " + base64);  

		//创建连接，给服务端发送请求
		WWW getData = new WWW(url, form);
		// Yielding the WWW suspends the coroutine until the request finishes; on an error only the
		// message is logged and SDK_007 keeps its earlier value.
		yield return getData;
		if (getData.error != null)
		{
			Debug.Log(getData.error);

		}
		else
		{
			//请求成功，服务端返回数据
			Debug.Log(getData.text);
			// The response text is stored as it arrives; nothing here parses it.
			player.SDK_007 = getData.text;
		}
	}

	/// <summary>
	/// The six branches differ only in the car field and the gold rate, which is 500 per level for
	/// 1001 and rises by 500 per id up to 3000 for 1006; any other Id does nothing.
	/// </summary>
	public void OnZuiGaoSu(){
		Player player = Player.GetInstance();
		if(player.Id == 1001){
			// Cost is the current level times the rate, so car 1001 at level 4 costs 2000 gold.
			int Maxjiasu = player._Car1.nItemLevel_Maxjiasu * 500;
			bool isPay = player.UseGold(Maxjiasu);
			// After a successful charge the order is: Car_level changes the car, UpGold reads the
			// changed values into the labels, OnInitAction is scheduled, and SetShuXing starts the
			// 0.2-second bar tween that OnInitAction later settles.
			if(isPay){
				player.Car_level(1001,2);
				UpGold(1001);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1001);
			}else{
				// On a failed charge no car data changes; isBuy picks the button sprite, with "1",
				// "0" and any other value each mapping to its own sprite name.
				Player chonZhi = Player.GetInstance();
				if(chonZhi.isBuy == "1"){
					sprite.normalSprite = "libao_goumai";
				}else if(chonZhi.isBuy == "0"){
					sprite.normalSprite = "lingquanniuAYX";
				}else{
					sprite.normalSprite = "lijiqianggou";
				}
				// The chongzhi panel is set to its parent's origin whatever isshow holds.
				if(chonZhi.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			}
		}else if(player.Id == 1002){
			// Same flow as car 1001 at 1000 gold per level; the later branches use 1500, 2000,
			// 2500 and 3000.
			int Maxjiasu = player._Car2.nItemLevel_Maxjiasu * 1000;
			bool isPay = player.UseGold(Maxjiasu);
			if(isPay){
				player.Car_level(1002,2);
				UpGold(1002);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1002);
			}else{
				Player chonZhi = Player.GetInstance();
				if(chonZhi.isBuy == "1"){
					sprite.normalSprite = "libao_goumai";
				}else if(chonZhi.isBuy == "0"){
					sprite.normalSprite = "lingquanniuAYX";
				}else{
					sprite.normalSprite = "lijiqianggou";
				}
				if(chonZhi.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			}
		}else if(player.Id == 1003){
			int Maxjiasu = player._Car3.nItemLevel_Maxjiasu * 1500;
			bool isPay = player.UseGold(Maxjiasu);
			if(isPay){
				player.Car_level(1003,2);
				UpGold(1003);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1003);
			}else{
				Player chonZhi = Player.GetInstance();
				if(chonZhi.isBuy == "1"){
					sprite.normalSprite = "libao_goumai";
				}else if(chonZhi.isBuy == "0"){
					sprite.normalSprite = "lingquanniuAYX";
				}else{
					sprite.normalSprite = "lijiqianggou";
				}
				if(chonZhi.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			}
		}else if(player.Id == 1004){
			int Maxjiasu = player._Car4.nItemLevel_Maxjiasu * 2000;
			bool isPay = player.UseGold(Maxjiasu);
			if(isPay){
				player.Car_level(1004,2);
				UpGold(1004);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1004);
			}else{
				Player chonZhi = Player.GetInstance();
				if(chonZhi.isBuy == "1"){
					sprite.normalSprite = "libao_goumai";
				}else if(chonZhi.isBuy == "0"){
					sprite.normalSprite = "lingquanniuAYX";
				}else{
					sprite.normalSprite = "lijiqianggou";
				}
				if(chonZhi.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			}
		}else if(player.Id == 1005){
			int Maxjiasu = player._Car5.nItemLevel_Maxjiasu * 2500;
			bool isPay = player.UseGold(Maxjiasu);
			if(isPay){
				player.Car_level(1005,2);
				UpGold(1005);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1005);
			}else{
				Player chonZhi = Player.GetInstance();
				if(chonZhi.isBuy == "1"){
					sprite.normalSprite = "libao_goumai";
				}else if(chonZhi.isBuy == "0"){
					sprite.normalSprite = "lingquanniuAYX";
				}else{
					sprite.normalSprite = "lijiqianggou";
				}
				if(chonZhi.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			}
		}else if(player.Id == 1006){
			int Maxjiasu = player._Car6.nItemLevel_Maxjiasu * 3000;
			bool isPay = player.UseGold(Maxjiasu);
			if(isPay){
				player.Car_level(1006,2);
				UpGold(1006);
				Invoke("OnInitAction",0.2f);
				SetShuXing(1006);
			}else{
				Player chonZhi = Player.GetInstance();
				if(chonZhi.isBuy == "1"){
					sprite.normalSprite = "libao_goumai";
				}else if(chonZhi.isBuy == "0"){
					sprite.normalSprite = "lingquanniuAYX";
				}else{
					sprite.normalSprite = "lijiqianggou";
				}
				if(chonZhi.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			}
		}
	}


	//更新显示
	void UpGold(int id){
		// Redraws the gold balance, then for the given car its level, the price of the next
		// upgrade, the current value and a preview of the next value; an unknown id updates only
		// the gold label.
		Player player = Player.GetInstance();
		gold.text = player._gold.ToString();
		if(id == 1001){
			LV_2.text = player._Car1.nItemLevel_Maxjiasu.ToString();
			// Uses the same rate as OnZuiGaoSu, so the price shown is what the next tap charges.
			int Maxjiasu = player._Car1.nItemLevel_Maxjiasu * 500;
			MaxSudu_gold.text = Maxjiasu.ToString();

			Label_Now_2.text = player._Car1.nMaxjiasu.ToString();
			// The preview step depends on level: +3 for levels 1–10, +2 for 11–20, and +1
			// otherwise, including level 0 and levels above 20. Level 12 with 150 shows 152.
			if(player._Car1.nItemLevel_Maxjiasu >= 1 && player._Car1.nItemLevel_Maxjiasu <= 10){
				Label_New_2.text = (player._Car1.nMaxjiasu + 3f).ToString();
			}else if(player._Car1.nItemLevel_Maxjiasu >= 11 && player._Car1.nItemLevel_Maxjiasu <= 20){
				Label_New_2.text = (player._Car1.nMaxjiasu + 2f).ToString();
			}else{
				Label_New_2.text = (player._Car1.nMaxjiasu + 1f).ToString();
			}
		}else if(id == 1002){
			LV_2.text = player._Car2.nItemLevel_Maxjiasu.ToString();
			int Maxjiasu = player._Car2.nItemLevel_Maxjiasu * 1000;
			MaxSudu_gold.text = Maxjiasu.ToString();

			Label_Now_2.text = player._Car2.nMaxjiasu.ToString();
			if(player._Car2.nItemLevel_Maxjiasu >= 1 && player._Car2.nItemLevel_Maxjiasu <= 10){
				Label_New_2.text = (player._Car2.nMaxjiasu + 3f).ToString();
			}else if(player._Car2.nItemLevel_Maxjiasu >= 11 && player._Car2.nItemLevel_Maxjiasu <= 20){
				Label_New_2.text = (player._Car2.nMaxjiasu + 2f).ToString();
			}else{
				Label_New_2.text = (player._Car2.nMaxjiasu + 1f).ToString();
			}
		}else if(id == 1003){
			LV_2.text = player._Car3.nItemLevel_Maxjiasu.ToString();
			int Maxjiasu = player._Car3.nItemLevel_Maxjiasu * 1500;
			MaxSudu_gold.text = Maxjiasu.ToString();

			Label_Now_2.text = player._Car3.nMaxjiasu.ToString();
			if(player._Car3.nItemLevel_Maxjiasu >= 1 && player._Car3.nItemLevel_Maxjiasu <= 10){
				Label_New_2.text = (player._Car3.nMaxjiasu + 3f).ToString();
			}else if(player._Car3.nItemLevel_Maxjiasu >= 11 && player._Car3.nItemLevel_Maxjiasu <= 20){
				Label_New_2.text = (player._Car3.nMaxjiasu + 2f).ToString();
			}else{
				Label_New_2.text = (player._Car3.nMaxjiasu + 1f).ToString();
			}
		}else if(id == 1004){
			LV_2.text = player._Car4.nItemLevel_Maxjiasu.ToString();
			int Maxjiasu = player._Car4.nItemLevel_Maxjiasu * 2000;
			MaxSudu_gold.text = Maxjiasu.ToString();

			Label_Now_2.text = player._Car4.nMaxjiasu.ToString();
			if(player._Car4.nItemLevel_Maxjiasu >= 1 && player._Car4.nItemLevel_Maxjiasu <= 10){
				Label_New_2.text = (player._Car4.nMaxjiasu + 3f).ToString();
			}else if(player._Car4.nItemLevel_Maxjiasu >= 11 && player._Car4.nItemLevel_Maxjiasu <= 20){
				Label_New_2.text = (player._Car4.nMaxjiasu + 2f).ToString();
			}else{
				Label_New_2.text = (player._Car4.nMaxjiasu + 1f).ToString();
			}
		}else if(id == 1005){
			LV_2.text = player._Car5.nItemLevel_Maxjiasu.ToString();
			int Maxjiasu = player._Car5.nItemLevel_Maxjiasu * 2500;
			MaxSudu_gold.text = Maxjiasu.ToString();

			Label_Now_2.text = player._Car5.nMaxjiasu.ToString();
			if(player._Car5.nItemLevel_Maxjiasu >= 1 && player._Car5.nItemLevel_Maxjiasu <= 10){
				Label_New_2.text = (player._Car5.nMaxjiasu + 3f).ToString();
			}else if(player._Car5.nItemLevel_Maxjiasu >= 11 && player._Car5.nItemLevel_Maxjiasu <= 20){
				Label_New_2.text = (player._Car5.nMaxjiasu + 2f).ToString();
			}else{
				Label_New_2.text = (player._Car5.nMaxjiasu + 1f).ToString();
			}
		}else if(id == 1006){
			LV_2.text = player._Car6.nItemLevel_Maxjiasu.ToString();
			int Maxjiasu = player._Car6.nItemLevel_Maxjiasu * 3000;
			MaxSudu_gold.text = Maxjiasu.ToString();

			Label_Now_2.text = player._Car6.nMaxjiasu.ToString();
			if(player._Car6.nItemLevel_Maxjiasu >= 1 && player._Car6.nItemLevel_Maxjiasu <= 10){
				Label_New_2.text = (player._Car6.nMaxjiasu + 3f).ToString();
			}else if(player._Car6.nItemLevel_Maxjiasu >= 11 && player._Car6.nItemLevel_Maxjiasu <= 20){
				Label_New_2.text = (player._Car6.nMaxjiasu + 2f).ToString();
			}else{
				Label_New_2.text = (player._Car6.nMaxjiasu + 1f).ToString();
			}
		}
	}
	
	//设置属性值
	void SetShuXing(int ID){
		// Bars are first snapped to the stored fraction so the tween starts where the last upgrade
		// left them.
		Player player = Player.GetInstance();
		float now_Maxjiasu = player._NowData._Maxjiasu;
		_tiao2.transform.localScale = new Vector3(now_Maxjiasu,1,1);
		_tiao6.transform.localScale = new Vector3(now_Maxjiasu,1,1);
		
		float L = 0;
		CarData NowData;
		NowData = new CarData();
		
		// The car's value is divided by 700 and capped at 1: 350 gives 0.5, and 840 gives 1.2,
		// which is capped and shown as a full bar. An ID outside 1001–1006 leaves NowData._Maxjiasu
		// as a new CarData sets it.
		switch( ID ){
		case 1001:
			L = player._Car1.nMaxjiasu/700f;
			if(L >= 1){
				NowData._Maxjiasu = 1;
			}else{
				NowData._Maxjiasu = L;
			}
			break;
		case 1002:
			L = player._Car2.nMaxjiasu/700f;
			if(L >= 1){
				NowData._Maxjiasu = 1;
			}else{
				NowData._Maxjiasu = L;
			}
			break;
		case 1003:
			L = player._Car3.nMaxjiasu/700f;
			if(L >= 1){
				NowData._Maxjiasu = 1;
			}else{
				NowData._Maxjiasu = L;
			}
			break;
		case 1004:
			L = player._Car4.nMaxjiasu/700f;
			if(L >= 1){
				NowData._Maxjiasu = 1;
			}else{
				NowData._Maxjiasu = L;
			}
			break;
		case 1005:
			L = player._Car5.nMaxjiasu/700f;
			if(L >= 1){
				NowData._Maxjiasu = 1;
			}else{
				NowData._Maxjiasu = L;
			}
			break;
		case 1006:
			L = player._Car6.nMaxjiasu/700f;
			if(L >= 1){
				NowData._Maxjiasu = 1;
			}else{
				NowData._Maxjiasu = L;
			}
			break;
		}
		
		float NowMaxjiasu = player._NowData._Maxjiasu;
		float Maxjiasu = NowData._Maxjiasu;
		
		// Both bars animate from the old fraction to the new one over 0.2 seconds, matching the
		// 0.2-second delay before OnInitAction.
		_tiao2Scale.from = new Vector3(NowMaxjiasu, 1, 0);
		_tiao2Scale.to = new Vector3(Maxjiasu, 1, 1);
		_tiao2Scale.duration = 0.2f;
		_tiao2Scale.PlayForward();
		
		_tiao6Scale.from = new Vector3(NowMaxjiasu, 1, 0);
		_tiao6Scale.to = new Vector3(Maxjiasu, 1, 1);
		_tiao6Scale.duration = 0.2f;
		_tiao6Scale.PlayForward();
		
		// Stored last, after the old value was read for the tween start; the next upgrade and
		// OnInitAction both read this value.
		player._NowData._Maxjiasu = NowData._Maxjiasu;
	}
	
	
	/// <summary>
	/// With from and to both set to the stored fraction, the near-instant reverse play leaves each
	/// bar at that width whatever its tween was doing.
	/// </summary>
	void OnInitAction(){
		Player player = Player.GetInstance();
		
		float NowMaxjiasu = player._NowData._Maxjiasu;
		float Maxjiasu = player._NowData._Maxjiasu;
		
		_tiao2Scale.from = new Vector3(NowMaxjiasu, 1, 0);
		_tiao2Scale.to = new Vector3(Maxjiasu, 1, 1);
		_tiao2Scale.duration = 0.01f;
		_tiao2Scale.PlayReverse();
		
		_tiao6Scale.from = new Vector3(NowMaxjiasu, 1, 0);
		_tiao6Scale.to = new Vector3(Maxjiasu, 1, 1);
		_tiao6Scale.duration = 0.01f;
		_tiao6Scale.PlayReverse();
	}
}
