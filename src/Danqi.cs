/*
 * Runs an upgrade screen for one car stat: it charges gold, refreshes labels and animates two
 * progress bars. OnDanqi finds the selected car from player.Id and charges a level-scaled price
 * through UseGold. On success it calls Car_level, UpGold, SetShuXing and a delayed OnInitAction;
 * on failure it swaps a button sprite and moves the chongzhi panel. The bar fill is shared state
 * in player._NowData._danqi, which SetShuXing reads as the tween start and then overwrites. Pose
 * separately builds a Base64 device packet carrying an MD5 digest, posts it, and stores the reply
 * in player.SDK_007.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml; // 引用xml
using System.Security.Cryptography;

public class Danqi : MonoBehaviour 
{

	//读条横的		
	public UISprite _tiao3;
	/// <summary>
	/// Tween that animates _tiao3's scale; SetShuXing sets its endpoints from the saved fill before
	/// each play.
	/// </summary>
	public TweenScale _tiao3Scale;

	//读条竖的		
	public UISprite _tiao7;
	/// <summary>
	/// Tween for _tiao7, always given the same endpoints and duration as _tiao3Scale so both bars
	/// move together.
	/// </summary>
	public TweenScale _tiao7Scale;

	public UILabel gold;
	public UILabel LV_3;		
	/// <summary>
	/// Shows the current nDanQiTime rounded to one decimal.
	/// </summary>
	public UILabel Label_Now_3;
	/// <summary>
	/// Shows nDanQiTime plus 0.1, rounded the same way.
	/// </summary>
	public UILabel Label_New_3;

	/// <summary>
	/// Shows the price of the next purchase: level times the car's multiplier.
	/// </summary>
	public UILabel danqi_gold;

	/// <summary>
	/// Moved to local origin when the player cannot pay.
	/// </summary>
	public UIPanel chongzhi;
	/// <summary>
	/// Its normal sprite is swapped on a failed purchase, chosen by player.isBuy.
	/// </summary>
	public UIButton sprite;			

	/// <summary>
	/// Endpoint that Pose posts its form to.
	/// </summary>
	private string url = "http://sdk.example/Api_wf_p_alonepay/getalonepay_x/";
	public string toBase64(byte[] binBuffer)
	{
		// Every 3 input bytes become 4 Base64 characters, with padding filling the last group, so
		// 10 bytes need ceil(10/3)*4 = 16 characters; sizing the array exactly means the returned
		// string has no trailing null characters.
		int n = (int)Math.Ceiling(binBuffer.Length / 3d) * 4;
		char[] base64CharArray = new char[n];
		Convert.ToBase64CharArray(binBuffer, 0, binBuffer.Length, base64CharArray, 0);
		
		string x = new string(base64CharArray);
		
		return x;
	}
	
	/// <summary>
	/// Hashes the input's bytes in the platform default encoding and returns the 16-byte digest as
	/// 32 lowercase hex characters; the same text hashes differently if the default encoding
	/// differs.
	/// </summary>
	private static string Md5Hash(string input)  
	{  
		
		//创建MD5加密服务提供程序  
		MD5CryptoServiceProvider eMD5 = new MD5CryptoServiceProvider();  
		
		//将指定字节数组的哈希值作为字节数组计算  
		byte[] h = eMD5.ComputeHash((System.Text.Encoding.Default.GetBytes(input)));  
		
		
		//用于构造字符串，相当于java中的StringBuffer  
		System.Text.StringBuilder sb = new System.Text.StringBuilder();  
		
		
		// The x2 format pads each byte to two digits, so 0x0A becomes "0a" and the output length
		// stays fixed.
		for (int i = 0; i < h.Length; i++)  
		{  
			
			//h[i].ToString("x2")将指定索引的h[i]转换为十六进制  
			//Append方法将x2的字符串形式添加到sb的末尾处  
			sb.Append(h[i].ToString("x2"));  
		}  
		
		//转换为字符串形式  
		return sb.ToString();  
	}  
	
	/// <summary>
	/// Coroutine, so it must be started with StartCoroutine; the request only completes across
	/// frames at the yield. Two values come from the current Android activity through JNI, so it
	/// needs an Android player.
	/// </summary>
	private IEnumerator Pose()
	{		
		
		Player player = Player.GetInstance();
		
		//为加密准备密钥
		string key = "YOUR_SDK_KEY";
		// num and key are appended after the last field with no separator and only to the hashed
		// text; they are hashed but never sent.
		string num = "7";
		//首先获取设备标识码（Android唯一标识码，可以使用Unity自带的API来获取）
		string code1 = SystemInfo.deviceUniqueIdentifier;
		//应用编号（常量"71"表示本款游戏的编号）
		string code2 = "71";
		//应用包名（一款App应用包名唯一，可以在AndroidManifest.xml找到）
		string code3 = "com.jalledex.jisupiaoyi";
		//本项目专属的项目编号（常量"007"表示本SDK）
		string code4 = "007";
		//应用类型（调用Android层的方法来获取）
		string code5 = string.Empty;
		// Calls getType on the current activity; the using blocks release the JNI references
		// afterwards.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) { 
				code5 = jo.Call<string> ("getType");
			}
		}
		//应用版本
		string code6 = "29";
		//应用渠道编号（调用Android层的方法来获取）
		string code7 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) { 
				code7 = jo.Call<string> ("getChannelId");
			}
		}
		//"&"和"|"为数据分割标记
		string code8 = "&";
		// The hashed text joins fields with & while the sent packet joins them with |, so the
		// digest covers a different string from the one transmitted.
		string code9 = "|";
		
		//准备需要进行加密的数据(最后的key的作用类似加盐)
		string str = code1+code8+code2+code8+code3+code8+code4+code8+code5+code8+code6+code8+code7+num+key;
		//MD5加密
		string md5 = Md5Hash (str);
		//把MD5字符串添加进数据包里
		string code = code1+code9+code2+code9+code3+code9+code4+code9+code5+code9+code6+code9+code7+code9+md5;
		print ("code = " + code);
		//Base64编码
		byte[] byteArray = System.Text.Encoding.Default.GetBytes(code);
		// Base64 lets the whole packet, separators and digest included, travel as one ASCII form
		// value.
		string base64 = toBase64(byteArray);
		//使用WWW方式进行POST请求
		WWWForm form= new WWWForm();  
		form.AddField("str", base64);
		print ("base64 = " + base64);
		// Supplying a form makes WWW send a POST.
		WWW getData =new WWW(url,form);  
		// Execution resumes here once the request finishes or fails.
		yield return getData;  
		
		// On error nothing is stored, so SDK_007 keeps its previous value.
		if (getData.error != null)
		{  
			//错误后的处理  
			Debug.Log (getData.error);
		}  
		else  
		{  
			//获取到数据后的处理  
			Debug.Log (getData.text);                
			// The raw response body is stored as-is; no parsing happens here.
			player.SDK_007 = getData.text;   
		}  
	}

	//单期冷却时间升级  
	public void OnDanqi()
	{	
		// Handler for the upgrade button. Each Id from 1001 to 1006 runs the same steps with its
		// own car and multiplier; any other Id does nothing.
		Player player = Player.GetInstance();		
		if(player.Id == 1001){
			// Price grows linearly with level: car 1001 at level 3 costs 1500.
			int yme = player._Car1.nItemLevel_danqi*500;

			// UseGold decides whether the player can pay; everything below branches only on its
			// result.
			bool flage = player.UseGold(yme);
			if(flage)
			{    
				// Car_level runs first so UpGold and SetShuXing read whatever it leaves in the car
				// data.
				player.Car_level(1001,3);			
				UpGold(1001);				
				// Scheduled before SetShuXing but fires 0.2 s later, after the 0.2 s tween and
				// after SetShuXing has saved the new fill, so OnInitAction reads that saved value.
				Invoke("OnInitAction",0.2f);
				SetShuXing(1001);
			}else{  		
				Player p  = Player.GetInstance();				
				// isBuy is compared as the string "1"; any other value, null included, takes the
				// else branch.
				if(p.isBuy=="1"){
					sprite.normalSprite = "libao_goumai";					
				}else{
					sprite.normalSprite = "lingquanniuAYX";				
				}					
				if(p.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			
			}		

		}else if(player.Id == 1002){
			// Car 1002 doubles the per-level price: level 3 costs 3000.
			int yme = player._Car2.nItemLevel_danqi*1000;

			bool flage = player.UseGold(yme);
			if(flage)
			{    
				player.Car_level(1002,3);			
				UpGold(1002);				
				Invoke("OnInitAction",0.2f);
				SetShuXing(1002);
			}else{  		
				Player p  = Player.GetInstance();				
				if(p.isBuy=="1"){
					sprite.normalSprite = "libao_goumai";					
				}else{
					sprite.normalSprite = "lingquanniuAYX";				
				}					
				if(p.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			
			}		
		
		}else if(player.Id == 1003){
			// Car 1003 charges 1500 per level, so level 2 costs 3000.
			int yme = player._Car3.nItemLevel_danqi*1500;

			bool flage = player.UseGold(yme);
			if(flage)
			{    
				player.Car_level(1003,3);			
				UpGold(1003);				
				Invoke("OnInitAction",0.2f);
				SetShuXing(1003);
			}else{  		
				Player p  = Player.GetInstance();				
				if(p.isBuy=="1"){
					sprite.normalSprite = "libao_goumai";					
				}else{
					sprite.normalSprite = "lingquanniuAYX";				
				}					
				if(p.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			
			}		
		
		}else if(player.Id == 1004){
			// Car 1004 charges 2000 per level.
			int yme = player._Car4.nItemLevel_danqi*2000;

			bool flage = player.UseGold(yme);
			if(flage)
			{    
				player.Car_level(1004,3);			
				UpGold(1004);				
				Invoke("OnInitAction",0.2f);
				SetShuXing(1004);
			}else{  		
				Player p  = Player.GetInstance();				
				if(p.isBuy=="1"){
					sprite.normalSprite = "libao_goumai";					
				}else{
					sprite.normalSprite = "lingquanniuAYX";				
				}					
				if(p.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
			
			}		
		
		}else if(player.Id == 1005){
			// Car 1005 charges 2500 per level.
			int yme = player._Car5.nItemLevel_danqi*2500;
			
			bool flage = player.UseGold(yme);
			if(flage)
			{    
				player.Car_level(1005,3);			
				UpGold(1005);				
				Invoke("OnInitAction",0.2f);
				SetShuXing(1005);
			}else{  		
				Player p  = Player.GetInstance();				
				if(p.isBuy=="1"){
					sprite.normalSprite = "libao_goumai";					
				}else{
					sprite.normalSprite = "lingquanniuAYX";				
				}					
				if(p.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
				
			}			
			
		}else if(player.Id == 1006){
			// Car 1006 charges 3000 per level: level 5 costs 15000.
			int yme = player._Car6.nItemLevel_danqi*3000;
			
			bool flage = player.UseGold(yme);
			if(flage)
			{    
				player.Car_level(1006,3);			
				UpGold(1006);				
				Invoke("OnInitAction",0.2f);
				SetShuXing(1006);
			}else{  		
				Player p  = Player.GetInstance();				
				if(p.isBuy=="1"){
					sprite.normalSprite = "libao_goumai";					
				}else{
					sprite.normalSprite = "lingquanniuAYX";				
				}					
				if(p.isshow == "true"){
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}else{
					chongzhi.transform.localPosition = new Vector3(0,0,0);
				}
				
			}			
			
		}
		
	}

	/// <summary>
	/// Refreshes the labels for car id after a purchase. The cost formula matches OnDanqi, so
	/// danqi_gold shows what the next click will charge; ids outside 1001-1006 update only the gold
	/// label.
	/// </summary>
	private void UpGold(int id){
		Player player = Player.GetInstance();
		gold.text = player._gold.ToString();


		//单期冷却
		if(id == 1001){		
			LV_3.text = player._Car1.nItemLevel_danqi.ToString();
			int _123 = player._Car1.nItemLevel_danqi*500;			
			danqi_gold.text = _123.ToString();

			float now_time = player._Car1.nDanQiTime;
			// Formatting with #0.0 and parsing back rounds to one decimal: 2.46 becomes "2.5" and
			// then 2.5, which keeps long float tails off the label.
			float a = float.Parse(now_time.ToString("#0.0"));	
			Label_Now_3.text = a.ToString();

			// The preview adds a fixed 0.1 to the current time; 2.46 shows as 2.6 after rounding.
			float new_time = player._Car1.nDanQiTime+0.1f;
			float b = float.Parse(new_time.ToString("#0.0"));	
			Label_New_3.text = b.ToString();


		}else if(id == 1002){			
			LV_3.text = player._Car2.nItemLevel_danqi.ToString();				
			int _123 = player._Car2.nItemLevel_danqi*1000;			
			danqi_gold.text = _123.ToString();			
			float now_time = player._Car2.nDanQiTime;
			float a = float.Parse(now_time.ToString("#0.0"));	
			Label_Now_3.text = a.ToString();			
			float new_time = player._Car2.nDanQiTime+0.1f;
			float b = float.Parse(new_time.ToString("#0.0"));	
			Label_New_3.text = b.ToString();		
			
		}else if(id == 1003){			
			LV_3.text = player._Car3.nItemLevel_danqi.ToString();				
			int _123 = player._Car3.nItemLevel_danqi*1500;			
			danqi_gold.text = _123.ToString();				
			float now_time = player._Car3.nDanQiTime;
			float a = float.Parse(now_time.ToString("#0.0"));	
			Label_Now_3.text = a.ToString();				
			float new_time = player._Car3.nDanQiTime+0.1f;
			float b = float.Parse(new_time.ToString("#0.0"));	
			Label_New_3.text = b.ToString();		
			
		}else if(id == 1004){			
			LV_3.text = player._Car4.nItemLevel_danqi.ToString();				
			int _123 = player._Car4.nItemLevel_danqi*2000;			
			danqi_gold.text = _123.ToString();				
			float now_time = player._Car4.nDanQiTime;
			float a = float.Parse(now_time.ToString("#0.0"));	
			Label_Now_3.text = a.ToString();				
			float new_time = player._Car4.nDanQiTime+0.1f;
			float b = float.Parse(new_time.ToString("#0.0"));	
			Label_New_3.text = b.ToString();			
			
		}else if(id == 1005){			
			LV_3.text = player._Car5.nItemLevel_danqi.ToString();				
			int _123 = player._Car5.nItemLevel_danqi*2500;			
			danqi_gold.text = _123.ToString();				
			float now_time = player._Car5.nDanQiTime;
			float a = float.Parse(now_time.ToString("#0.0"));	
			Label_Now_3.text = a.ToString();				
			float new_time = player._Car5.nDanQiTime+0.1f;
			float b = float.Parse(new_time.ToString("#0.0"));	
			Label_New_3.text = b.ToString();			
			
		}else if(id == 1006){			
			LV_3.text = player._Car6.nItemLevel_danqi.ToString();				
			int _123 = player._Car6.nItemLevel_danqi*3000;			
			danqi_gold.text = _123.ToString();				
			float now_time = player._Car6.nDanQiTime;
			float a = float.Parse(now_time.ToString("#0.0"));	
			Label_Now_3.text = a.ToString();				
			float new_time = player._Car6.nDanQiTime+0.1f;
			float b = float.Parse(new_time.ToString("#0.0"));	
			Label_New_3.text = b.ToString();				
			
		}
		
	}

	/// <summary>
	/// Animates both bars from the saved fill to the fill for car ID and stores the result in
	/// _NowData._danqi; that saved value is the only link between successive calls.
	/// </summary>
	private void SetShuXing(int ID){		

		Player player = Player.GetInstance();

		//刷新竖
		float p_last = player._NowData._danqi;
		// Snaps both bars to the saved fill first, so the tween starts where the last call ended.
		_tiao3.transform.localScale = new Vector3(p_last,1,1);
		//刷新横
		_tiao7.transform.localScale = new Vector3(p_last,1,1);
	
		float aa=0;
		CarData data = new CarData();
		switch(ID){			
		case 1001:
			// Fill is nDanQiTime out of 15, capped at 1: 6 gives 0.4, while 18 gives 1.2 and is
			// capped to 1.
			aa = player._Car1.nDanQiTime/15f;	
			if(aa >=1)
			{
				data._danqi = 1;
			}else{
				data._danqi = aa;
			}			
			break;			
		case 1002:
			aa = player._Car2.nDanQiTime/15f;	
			if(aa >=1)
			{
				data._danqi = 1;
			}else{
				data._danqi = aa;
			}				
			
			break;
		case 1003:					
			aa = player._Car3.nDanQiTime/15f;	
			if(aa >=1)
			{
				data._danqi = 1;
			}else{
				data._danqi = aa;
			}				
			
			break;
		case 1004:					
			aa = player._Car4.nDanQiTime/15f;	
			if(aa >=1)
			{
				data._danqi = 1;
			}else{
				data._danqi = aa;
			}			
			
			break;
			
		case 1005:					
			aa = player._Car5.nDanQiTime/15f;	
			if(aa >=1)
			{
				data._danqi = 1;
			}else{
				data._danqi = aa;
			}			
			
			break;
			
		case 1006:					
			aa = player._Car6.nDanQiTime/15f;	
			if(aa >=1)
			{
				data._danqi = 1;
			}else{
				data._danqi = aa;
			}			
			
			break;
			
		}

		
		// Read before the write at the end, so old is the fill left by the previous purchase.
		float old = player._NowData._danqi;
		float New = data._danqi;
		
		
		//竖向读条
		_tiao3Scale.from = new Vector3(old,1,0);
		// Both tweens get identical endpoints and a 0.2 s duration so the bars stay in step.
		_tiao3Scale.to = new Vector3(New,1,1);	
		_tiao3Scale.duration = 0.2f;
		_tiao3Scale.PlayForward();
		
		//横向读条
		_tiao7Scale.from = new Vector3(old,1,0);
		_tiao7Scale.to = new Vector3(New,1,1);	
		_tiao7Scale.duration = 0.2f;
		_tiao7Scale.PlayForward();
		
		//保存数据
		player._NowData._danqi = data._danqi;	
	}

	/// <summary>
	/// Runs through Invoke 0.2 s after a purchase. Both endpoints take the saved fill, so the very
	/// short reverse play leaves the bars' x scale at that value.
	/// </summary>
	private void OnInitAction(){	
		Player player = Player.GetInstance();
		
		float p_last = player._NowData._danqi;
		float p_new = player._NowData._danqi;
		
		
		//竖向读条
		_tiao3Scale.from = new Vector3(p_last,1,0);
		_tiao3Scale.to = new Vector3(p_new,1,1);	
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse();		
		//横向读条
		_tiao7Scale.from = new Vector3(p_last,1,0);
		_tiao7Scale.to = new Vector3(p_new,1,1);		
		_tiao7Scale.duration = 0.01f;
		_tiao7Scale.PlayReverse();		
	}
		
}
