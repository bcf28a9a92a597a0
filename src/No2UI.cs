/*
 * Keeps the nitrogen-boost counter and its label, and fires a boost when the player presses the
 * button. The count starts at zero, and Start adds the Player's stored nitrogen to it. A press
 * while the count is above zero ends any drift, starts the boost effect and spends one unit. A
 * press with none left opens the purchase panel and pauses the game, except in the "1000" scene.
 * Pose builds an MD5-signed, Base64-encoded request from device and activity values, posts it, and
 * stores the reply in Player.SDK_008.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Security.Cryptography;
using System.Text;

public class No2UI : MonoBehaviour 
{
	public UILabel _num;
	public UIPanel _buyPanel;
	public UISprite sp10;
	
	private int _count;
	public UIButton sprite;
	
	string url = "http://billing.example/Api_wf_p_alonepay/getalonepay_x/";		

	public string toBase64(Byte[] binBuffer)
	{
		// Base64 turns every 3 bytes into 4 characters, rounding up. For example, 5 bytes give
		// ceil(5/3) * 4 = 8 characters.
		int cbit = (int)System.Math.Ceiling((binBuffer.Length / 3d)) * 4;
		char[] binCbit = new char[cbit];
		Convert.ToBase64CharArray(binBuffer,0,binBuffer.Length,binCbit,0);
		string result = new string(binCbit);
		return result;
	}

	private static string Md5Hash(string input)
	{
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		Byte[] sourBytes = md5.ComputeHash(Encoding.Default.GetBytes(input));
	 
		StringBuilder sb = new StringBuilder();
		// Writes each hash byte as two lowercase hex digits, so the 16-byte MD5 result becomes 32
		// characters.
		for (int i = 0; i < sourBytes.Length; i++)
		{
			sb.Append(sourBytes[i].ToString("x2"));
		}
		return sb.ToString();
	}
	
	IEnumerator Pose ()
	{
		Player player = Player.GetInstance();

		string key = "YOUR_SIGNING_KEY"; 
		string num = "7";
		string code1 = SystemInfo.deviceUniqueIdentifier;
		string code2 = "71";
		string code3 = "com.example.jisupiaoyi";
		string code4 = "008";
		
		string code5 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				// Calls the Java method getType on the current Android activity, so this only
				// works on Android.
				code5 = jo.Call<string>("getType");
			}
        }
		
		string code6 = "10";
		
		string code7 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))   
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{
				code7 = jo.Call<string>("getChannelId");
			}
        }
		
		string code8 = "&";
		string code9 = "|";
		
		// The string to be signed joins the fields with '&'. code7 is followed directly by num and
		// then key, with no separator between them.
		string str = code1 +code8+ code2+code8+ code3 +code8+ code4+code8+ code5+code8
			+code6+code8+ code7 + num + key;	
		
		string md5 = Md5Hash(str);
		// The payload that is sent uses '|' separators and ends with the MD5 hash. It does not
		// include num or key.
		string code = code1 +code9+ code2+code9+ code3 +code9+ code4+code9+ code5+code9
			+code6+code9+ code7 +code9+ md5;			
		print ("code = " + code);

		Byte[] byteArray = System.Text.Encoding.Default.GetBytes(code);
		string base64 = toBase64(byteArray);
		
		WWWForm form = new WWWForm();
		form.AddField("str", base64 );		
		
		print ("base64 = " + base64);

		WWW getData = new WWW (url, form);
		
		// The coroutine waits here until the POST completes or fails.
		yield return getData;
		
		if (getData.error != null)
		{
			Debug.Log (getData.error);
		}
		else
		{
			Debug.Log (getData.text);
			// Only a successful response is stored. On an error it is just logged, and SDK_008
			// stays unchanged.
			player.SDK_008 = getData.text;
		}
	}
	
	void Start()
	{
		_count = 0;
		RefreshNo2 ();
	}
	
	public void StartNo2()
	{
		// Only one unit is spent per press. A drift is cancelled and the camera pulled back first,
		// and then the 0.1 boost starts.
		if( _count > 0 )
		{
			CarControl carControl = TrackManager.GetInstance()._PlayerCar.GetComponent<CarControl>();
			if( carControl.IsDrift() )
			{
				carControl.SetDirft(false);
				HelperTools.PullCamera();
			}
			TrackManager.GetInstance()._PlayerCar.GetComponent<EffectNo2>().StartNo2( 0.1f );
			TrackManager.GetInstance().GetComponent<RaceCount>().UseNo2Count++;
			_count--;
			Player.GetInstance().UseNitrogenNum();
			Show();
		}
		else if( Application.loadedLevelName == "1000" )
		{
			return;
		}
		else
		{
			Player player = Player.GetInstance();
			// The button sprite is chosen from isBuy: "1", "0", or any other value each select a
			// different sprite.
			if(player.isBuy == "1")
			{
				sprite.normalSprite = "libao_goumai";
			}
			else if(player.isBuy == "0")
			{
				sprite.normalSprite = "lingquanniuAYX";
			}
			else
			{
				sprite.normalSprite = "lijiqianggou";
			}
			// The panel is moved into view in both branches. The two isshow checks together always
			// set sp10 to the same sprite name.
			if(player.isshow == "true")
			{
				_buyPanel.transform.localPosition = new Vector3(0f,0f,0f);
			}
			else
			{
				sp10.spriteName = "libao_10_1";
				_buyPanel.transform.localPosition = new Vector3(0f,0f,0f);
			}

			if(player.isshow == "true")
			{
				sp10.spriteName = "libao_10_1";
			}
			Time.timeScale = 0.0f;		//make sure all time object are stop
		}
	}
	
	private void Show()
	{
		_num.text = _count.ToString();
	}
	
	/// <summary>
	/// With no argument, this adds 10. The label is refreshed after every change.
	/// </summary>
	public void AddNo2(int num_ = 10)
	{
		_count += num_;
		Show();
	}
	
	public void RefreshNo2()
	{
		AddNo2(Player.GetInstance()._Nitrogen);
	}
}
