/*
 * Keeps a missile count shown in _num: Start seeds it from the Player's stored missiles, and
 * LaunchSocket spends one per shot while updating race and player counters. When none are left
 * outside level "1000", it sets button sprites from Player flags, moves the buy panel to its
 * origin and pauses the game. Pose builds an MD5-signed, Base64-encoded report of device and
 * channel fields, posts it and stores the reply in the Player.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class SocketUI : MonoBehaviour
{
	public UILabel _num;

	public UIPanel _buyPanel;

	private int _count;

	public UISprite sp10;

	public UIButton sprite;
	
	
	private string url = "http://billing.example/Api_wf_p_alonepay/getalonepay_x/";

	public string toBase64(byte[] binBuffer)
	{
		// Base64 writes four characters per three input bytes, padding the last group, so 5 bytes
		// give ceil(1.67) = 2 groups, or 8 characters.
		int num = 
			(int)Math.Ceiling(binBuffer.Length / 3.0) * 4;
		char[] array = new char[num];
		Convert.ToBase64CharArray(binBuffer, 0, binBuffer.Length, array, 0);
		string value = new string(array);
		return value;
	}
	
	private static string Md5Hash (string input)
	{
		MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider ();
		byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));
		StringBuilder sBuilder = new StringBuilder ();
		for (int i = 0; i < data.Length; i++) {
			// The "x2" format gives two lowercase hex digits per byte, so the 16-byte digest
			// becomes 32 characters.
			sBuilder.Append (data[i].ToString("x2"));
		}
		return sBuilder.ToString ();
	}

	/// <summary>
	/// 发送计费统计接口.
	/// </summary>
	System.Collections.IEnumerator Pose(){
		
		Player player = Player.GetInstance();
		string key = "YOUR_SIGNING_KEY";
		
		string id008 = "7";
		string androidId = SystemInfo.deviceUniqueIdentifier;           //android方式获取的唯一标识
		
		string realId = "71";
		
		string packageName = "com.example.speedracer";
		
		string code_008 = "008";
		string sim_type =string.Empty;
		
		using(AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				sim_type =jo.Call<string>("getType");                           //手机运营商类型
			}
		}
		string strOS = "10";
		string channelId =string.Empty;
		
		using(AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				channelId =jo.Call<string>("getChannelId");       //渠道号
			}
		}
		string sk = "&";
		string jgf = "|";
		
		// The hashed text joins fields with '&', but channelId, id008 and key follow each other
		// with no separator.
		string str = androidId +sk+realId+sk+packageName+sk+code_008+sk+sim_type+
			sk+strOS+sk+channelId+id008+key;
		
		string md5 = Md5Hash(str);
		
		// The sent text uses '|' separators and ends with the digest; id008 and key appear only in
		// the hashed input.
		string code = androidId+jgf+realId+jgf+packageName+jgf+code_008+jgf+sim_type+jgf+
			strOS+jgf+channelId+jgf+md5;
		
		print ("code = " + code);
		
		byte[] byteArray = Encoding.Default.GetBytes(code);
		string base64 = toBase64 (byteArray);
		
		WWWForm form = new WWWForm ();
		form.AddField ("str", base64);
		
		
		print ("base64 = " + base64);
		
		WWW getData = new WWW (url, form);
		
		
		// The coroutine resumes once the request finishes; on error SDK_008 keeps its old value.
		yield return getData;
		if (getData.error != null)
		{
			Debug.Log (getData.error);
		}
		else
		{
			Debug.Log (getData.text);
			player.SDK_008 = getData.text;
		}
	}

	void Start ()
	{
		_count = 0;
		RefreshSocket ();
	}

	public void LaunchSocket ()
	{
		if (_count > 0) {
			TrackManager.GetInstance ()._PlayerCar.GetComponent<LaunchSocket> ().Launch ();
			TrackManager.GetInstance ().GetComponent<RaceCount> ().UseMissileCount++;
			_count--;
			Player.GetInstance ().UseMissileNum ();
			Show ();
		} else {
			
			
			
			// In level "1000", an empty launch does nothing: no panel and no pause.
			if(Application.loadedLevelName=="1000")
			{
				return;
			}
			
			Player player = Player.GetInstance ();
			
			if(player.isBuy=="1")
			{
				sprite.normalSprite="libao_goumai";
			}
			else
			{
				sprite.normalSprite="lingquanniuAYX";
			}
			
			
			if (player.isshow == "true") {
				_buyPanel.transform.localPosition = new Vector3 (0f, 0f, 0f);
				
				
			}
			else
			{
				sp10.spriteName="libao_10_1";
				_buyPanel.transform.localPosition = new Vector3 (0f, 0f, 0f);
			}
			
			
			// Together with the else branch above, sp10 ends as libao_10_1 whatever isshow holds.
			if(player.isshow=="true")
			{
				sp10.spriteName="libao_10_1";
			}
			
			Time.timeScale = 0;
		}
		 
	}

	private void Show ()
	{
		_num.text = _count.ToString ();
	}

	public void AddSocket (int num_ = 10)
	{
		// Counts add rather than replace: with 3 left, RefreshSocket with _Missile of 5 gives 8.
		_count += num_;
		Show ();
	}

	public void RefreshSocket ()
	{
		AddSocket (Player.GetInstance ()._Missile);
	}
}
