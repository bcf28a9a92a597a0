/*
 * Runs a ten-draw. TenEven spends 50000 gold and rolls ten numbers from 1 to 1199, and SetItemNum
 * tallies each roll into the car, item and gold fields. UpDataUI then credits the totals and sets
 * the car sprites, and the result panel appears half a second later. Without enough gold, TenEven
 * either opens a buy-gold panel or starts Pose and sends order "007" to the Android activity.
 */
using UnityEngine;
using System;
using System.Collections;

public class ShiLianChou : MonoBehaviour {
	public UILabel gold_num;
	public UILabel label_daodan;
	public UILabel label_danqi;
	public UISprite this_shilian;
	public UISprite sprite_car1;
	public UISprite sprite_car2;
	public UISprite NoCar;
	public UILabel player_gold;
	public UIPanel Buy_gold;
	public UIButton button_sprite;
	/// <summary>
	/// Tallies for the current draw. They are reset at the start of TenEven, filled by SetItemNum
	/// and applied once by UpDataUI.
	/// </summary>
	private int gold;
	private int danqi_num;
	private int daodan_num;
	/// <summary>
	/// Car1 and Car2 are 0 or 1 and mark whether each of the two car slots is taken in this draw.
	/// </summary>
	private int Car1;
	private int Car2;
	private string url = "http://pay.example/Api_wf_p_alonepay/getalonepay_x/";

	public string toBase64(byte[] binBuffer)
	{
		// Four characters for each started three-byte group is the padded Base64 length. For
		// example, 10 bytes gives ceil(10/3)*4 = 16, so the char array is filled exactly.
		int num = (int)Math.Ceiling (binBuffer.Length / 3d) * 4;
		char[] chars = new char[num];
		Convert.ToBase64CharArray (binBuffer, 0, binBuffer.Length, chars, 0);
		string result = new string (chars);
		return result;
	}

	/// <summary>
	/// Hashes the Encoding.Default bytes of the input and returns 32 lowercase hex digits, two per
	/// byte through "x2".
	/// </summary>
	private static string Md5Hash(string input)
	{
		System.Security.Cryptography.MD5CryptoServiceProvider md5CP = new System.Security.Cryptography.MD5CryptoServiceProvider();
		byte[] new_array = md5CP.ComputeHash(System.Text.Encoding.Default.GetBytes(input));
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < new_array.Length; i++)
		{
			sb.Append(new_array[i].ToString("x2"));
		}
		return sb.ToString();
	}
	
	/// <summary>
	/// Builds a request from the device ID, fixed codes and two values read from the Android
	/// activity, signs it, posts it, and stores the server reply in Player.SDK_007.
	/// </summary>
	IEnumerator Pose(){
		Player _player = Player.GetInstance ();
		
		string _key = "<signing-key>";
		string _time = "7";
		
		string _code1 = SystemInfo.deviceUniqueIdentifier;
		string _code2 = "71";
		string _code3 = "com.jalledex.jisupiaoyi";
		string _code4 = "007";
		string _code5 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				//获取渠道中的支付类型
				_code5 = jo.Call<string>("getType");
			}
		}
		string _code6 = "29";
		string _code7 = string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				//获取渠道id
				_code7 = jo.Call<string>("getChannelId");
			}
		}
		string _and = "&";
		string _or = "|";
		
		// The signed text joins the seven codes with "&" and then appends _time and _key directly
		// after _code7, with no separator.
		string str = _code1 + _and + _code2 + _and + _code3 + _and + _code4 + _and + _code5 + _and + _code6 + _and + _code7 + _time + _key ;
		string md5 = Md5Hash(str);
		
		
		// The sent payload uses "|" between the codes and the digest and leaves out _time and
		// _key. It is then Base64-encoded and posted as the field "str".
		string code = _code1 + _or + _code2 + _or + _code3 + _or + _code4 + _or + _code5 + _or + _code6 + _or + _code7 + _or + md5 ;
		print ("code = " + code);
		
		byte[] byteArray = System.Text.Encoding.Default.GetBytes(code);
		
		string base64 = toBase64(byteArray);
		WWWForm form = new WWWForm();
		form.AddField("str", base64);
		
		print("base64 = " + base64);
		
		
		
		WWW getData = new WWW( url,form);
		
		
		
		// The coroutine resumes once the request finishes. On error only the error is logged and
		// SDK_007 keeps its old value.
		yield return getData;
		
		if (getData.error != null)
		{
			Debug.Log(getData.error);
		}
		else
		{
			Debug.Log(getData.text);
			_player.SDK_007 = getData.text;
			
		}
	}
	public void TenEven(){
		Player _player = Player.GetInstance();
		// A true result from UseGold starts the draw; false leads to the purchase paths below.
		bool baocun = _player.UseGold(50000);
		if (baocun) {
			player_gold.text = _player._gold.ToString();
			// Clears the tallies so nothing carries over from an earlier draw.
			gold = 0;
			danqi_num = 0;
			daodan_num = 0;
			Car1 = 0;
			Car2 = 0;
			int data = 0;
			for (int i = 0; i < 10; i++) {
				// The int overload excludes 1200, so each roll is 1 to 1199.
				data = UnityEngine.Random.Range (1, 1200);
				SetItemNum (data);
			}
			UpDataUI ();
			Invoke ("XianshiThis", 0.5f);
		}
		else{
			// With isshow "true", the gold panel opens with its button sprite chosen by isBuy.
			if(_player.isshow=="true" ){
				if(_player.isBuy=="1"){
					button_sprite.normalSprite = "libao_goumai";
				}
				else{
					button_sprite.normalSprite = "lingquanniuAYX";
				}
				Buy_gold.transform.localPosition = new Vector3(0,0,0);
			}
			else{

				// StartCoroutine runs Pose up to its first yield, so the order call below goes out
				// before the request's reply arrives.
				StartCoroutine(Pose());
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
					{
						
						jo.Call("order","007");
					}
				}
			}
		}
	}
	public void close(){
		this_shilian.transform.localPosition = new Vector3 (0f, 4000f, 0f);
		Player _player = Player.GetInstance();
		player_gold.text = _player._gold.ToString();
	}
	private void XianshiThis(){
		this_shilian.transform.localPosition = new Vector3 (0f, 0f, 0f);
	}
	/// <summary>
	/// Adds the summed gold and item counts to Player once per draw, then shows the car sprites at
	/// 0.7 scale for each slot that was filled, or NoCar when none was.
	/// </summary>
	private void UpDataUI(){
		Player _player = Player.GetInstance ();
		_player.AddGold (gold);
		
		gold_num.text = gold.ToString();
		label_daodan.text = daodan_num.ToString();
		label_danqi.text = danqi_num.ToString();
		
		_player.SetItemNum(1,daodan_num);
		_player.SetItemNum(2,danqi_num);
		// Car2 is only ever set after Car1, so Car1 == 0 means no car was won in this draw.
		if (Car1 == 0) {
			sprite_car1.transform.localScale = new Vector3(0,0,0);
			sprite_car2.transform.localScale = new Vector3(0,0,0);
			
			NoCar.transform.localScale = new Vector3(1,1,1);
		}
		else {
			sprite_car1.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
			NoCar.transform.localScale = new Vector3(0,0,0);

			if(Car2 == 0){
				sprite_car2.transform.localScale = new Vector3(0,0,0);

			}
			else{
				sprite_car2.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
				
			}

		}
	}
	/// <summary>
	/// Maps one roll to a prize. Rolls 1–2, 3–4, 5–6, 7–8 and 9–10 each grant a different car ID,
	/// 11–105 add one danqi, and 106–200 add one daodan. The gold bands are 8888 for 201–300, 6666
	/// for 301–450, 3000 for 451–650, 1000 for 651–850 and 500 for 851–1199. For example, rolls 3
	/// and 150 give car 1003 and one daodan.
	/// </summary>
	private void SetItemNum(int rund){
		Player _player = Player.GetInstance ();
		if (rund <= 2) {
			if(Car1 == 0){
				Car1 = 1;
				sprite_car1.spriteName = "luck_3";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1004);
			}
			else if(Car2 == 0){
				Car2 = 1;
				sprite_car2.spriteName = "luck_3";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1004);
			}
			else{
				// With both car slots filled, a further car roll is redone as 999, which falls in
				// the 500-gold band; the same holds for each car band below.
				SetItemNum (999);
			}
		}
		else if (rund > 2 && rund <= 4) {
			if(Car1 == 0){
				Car1 = 1;
				sprite_car1.spriteName = "luck_4";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1003);
			}
			else if(Car2 == 0){
				Car2 = 1;
				sprite_car2.spriteName = "luck_4";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1003);
			}
			else{
				SetItemNum (999);
			}
		}
		else if (rund > 4 && rund <= 6) {
			if(Car1 == 0){
				Car1 = 1;
				sprite_car1.spriteName = "luck_8";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1002);
			}
			else if(Car2 == 0){
				Car2 = 1;
				sprite_car2.spriteName = "luck_8";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1002);
			}
			else{
				SetItemNum (999);
			}
		}
		else if (rund > 6 && rund <= 8) {
			if(Car1 == 0){
				Car1 = 1;
				sprite_car1.spriteName = "luck_1";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1006);
			}
			else if(Car2 == 0){
				Car2 = 1;
				sprite_car2.spriteName = "luck_1";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1006);
			}
			else{
				SetItemNum (999);
			}
		}
		else if (rund > 8 && rund <= 10) {
			if(Car1 == 0){
				Car1 = 1;
				sprite_car1.spriteName = "luck_2";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1005);
			}
			else if(Car2 == 0){
				Car2 = 1;
				sprite_car2.spriteName = "luck_2";
				NoCar.transform.localScale = new Vector3(0,0,0);
				_player.SetCarBool(1005);
			}
			else{
				SetItemNum (999);
			}
		}
		
		
		else if (rund > 10 && rund <= 105) {
			danqi_num += 1;
		}
		else if (rund > 105 && rund <= 200) {
			daodan_num += 1;
		}
		else if (rund > 200 && rund <= 300) {
			gold += 8888;
		}
		else if (rund > 300 && rund <= 450) {
			gold += 6666;
		}
		else if (rund > 450 && rund <= 650) {
			gold += 3000;
		}
		else if (rund > 650 && rund <= 850) {
			gold += 1000;
		}
		else if (rund > 850 && rund <= 1200) {
			gold += 500;
		}
	}
}
