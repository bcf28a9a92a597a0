/*
 * Handles the purchase of one gift pack on Android. The button handler either shows the pack's
 * panel or starts Pose and then asks the current Java activity to place order "002". Pose signs a
 * record with Md5Hash, Base64-encodes it with toBase64 and posts it. It keeps the server's reply
 * on the Player singleton as SDK_002.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System;

public class OnBuyJiShuLibao : MonoBehaviour {
	public UIPanel pJiShuLibao;
	public UIButton sprite;
	public UIPanel name;
	string url="http://pay.example/Api_wf_p_alonepay/getalonepay_x/";
	public string toBase64(byte[] binBuffer)
	{
		// Base64 turns every 3 bytes into 4 characters, with the last group padded, so the array
		// is filled exactly: 10 bytes give ceil(10/3)*4 = 16 characters, and an empty input gives
		// an empty string.
		int arrLen = (int)Math.Ceiling(binBuffer.Length/3d)*4;
		char[] charBuffer = new char[arrLen];
		Convert.ToBase64CharArray(binBuffer, 0, binBuffer.Length, charBuffer, 0);
		
		string s = new string(charBuffer);
		return s;
	}
	private static string Md5Hash(string input)
	{
		MD5CryptoServiceProvider myMD5 = new MD5CryptoServiceProvider();
		byte[] source = myMD5.ComputeHash(Encoding.Default.GetBytes(input));
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < source.Length; i++)
		{
			// Each of the 16 digest bytes becomes two lowercase hex digits, so the result is
			// always 32 characters long.
			sb.Append(source[i].ToString("x2"));
		}
		return sb.ToString();
	}
	IEnumerator Pose()
	{
		Player mPlayer =  Player.GetInstance();
		
		string key = "PAYMENT_KEY_PLACEHOLDER";
		//SDK版本
		string num= "7";
		//手机设备ID
		string code1 =  SystemInfo.deviceUniqueIdentifier;

		//游戏ID
		string code2 = "GAME_ID_PLACEHOLDER";
		
		//包名
		string code3 = "com.example.racing";
		
		//计费点
		string code4 = "002";

		string code5 =  String.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				code5=jo.Call<string>("getType");
				
			}
	}
		
		//价格
		string code6 = "29";

		string code7 =  String.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				code7=jo.Call<string>("getChannelId");
				
			}
		}
		
		string code8 = "&";
		string code9 = "|";
		
		// The signed text joins the seven fields with '&' and then appends num and key with no
		// separator. The posted record below carries the fields and the digest but not num or key.
		string str = code1 + code8 + code2 + code8 + code3 + code8 + code4 + code8 + code5 + code8 + code6 + code8 + code7 + num + key;
		
		string md5 = Md5Hash(str);
		string code = code1 + code9 + code2 + code9 + code3 + code9 + code4 + code9 + code5 + code9 + code6 + code9 + code7 + code9 + md5;
		print("code = "+code);
		
		byte[] byteArray = System.Text.Encoding.Default.GetBytes(code);
		string base64 = toBase64(byteArray);

		WWWForm form = new WWWForm();
		
		form.AddField("str",base64);
		print("base64 = "+base64);
		
		WWW getData =  new WWW(url,form);
		// Suspends until the POST finishes. SDK_002 changes only when there is no error, so on
		// failure it keeps whatever it held before.
		yield return getData;
		
		if(getData.error != null)
		{
			Debug.Log(getData.error);
		}else
		{
			Debug.Log(getData.text);
			mPlayer.SDK_002 = getData.text;
		}
	}

	public void OnBuyJiShuLiBao()
	{
		Player play = Player.GetInstance();

			if(play.isshow=="true")
			{
				if(play.isBuy=="1")
				{
					sprite.normalSprite = "libao_goumai";
				}
				else
				{
					sprite.normalSprite = "lingquanniuAYX";
				}
				pJiShuLibao.transform.localPosition = new Vector3(0,0,0);
			}else
			{
				// StartCoroutine runs Pose up to its first yield at once, so the request is
				// already sent when order is called, but its reply lands in a later frame.
				StartCoroutine(Pose());
				
				
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
					using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
						jo.Call("order","002");
					}
				}
			}
		}



	public void OnCloseJiShuLibao()
	{
		Player play = Player.GetInstance();
		string players = play.player_name;
		if(players==null)
		{
			// If no player name is set yet, closing this panel brings the name panel on screen.
			name.transform.localPosition = new Vector3(0,0,0);
		}

		// Panels are hidden by moving them far off screen, not by deactivating them.
		pJiShuLibao.transform.localPosition = new Vector3(0,8000,0);
	}
}
