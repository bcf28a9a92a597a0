/*
 * Handles four gold purchase results. Each OnGoldN acts only when its argument is exactly "true".
 * It asks the current Android activity for getType and reports the payment through Umeng.GA.Pay
 * with that method's amount and item code. It then adds gold to the Player singleton, refreshes
 * the gold label, moves Panel_Gold to y -4000 and hides button_close by scale. OnGold4 also moves
 * the gift panels to y 12000, the second one only in the Garage scene. The four grants are 60000,
 * 150000, 258000 and 435000 gold.
 */
using UnityEngine;

public class SDK_Gold : MonoBehaviour {
	public UILabel gold;
	public UIPanel Panel_Gold;
	public UIPanel panel_GoldLibao;
	public UIPanel panel_GoldLibao2;
	public UISprite button_close;
	
	public void OnGold1(string str)
	{
		// Any other text, including null, returns before anything is reported or granted.
		if (str != "true") {
			return;
		}
		
		string type =  string.Empty;
		// The using blocks release the Java references once getType has returned.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				type = jo.Call<string>("getType");
			}
		}
		
		// The type string picks the PaySource value; "4" and the empty default share the last
		// branch, and any other value reports nothing while the gold below is still added.
		if (type == "1") {			//移动	
			Umeng.GA.Pay(6, Umeng.GA.PaySource.移动, "004", 1 , 6 );
		} else if (type == "2") {		//联通
			Umeng.GA.Pay(6, Umeng.GA.PaySource.联通, "004", 1 , 6 );
		} else if (type == "3") {		//电信
			Umeng.GA.Pay(6, Umeng.GA.PaySource.电信, "004", 1 , 6 );
		} else if (type == "4" || type == string.Empty) {//无sim卡
			Umeng.GA.Pay(6, Umeng.GA.PaySource.不知道, "004", 1 , 6 );
		}
		Player player = Player.GetInstance();
		// Added after reporting, so the label reads the new total from _gold.
		player.AddGold(60000);
		gold.text =   player._gold.ToString();
		// Moving the panel does not change whether it is active; a later move back to a visible
		// position shows it again.
		Panel_Gold.transform.localPosition = new Vector3(0.0f,-4000.0f,0.0f);
		
		button_close.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
	}
	
	/// <summary>
	/// Same flow as OnGold1, with amount 12, code "005" and 150000 gold.
	/// </summary>
	public void OnGold2(string str)
	{
		if (str != "true") {
			return;
		}
		string type =  string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				type = jo.Call<string>("getType");
			}
		}
		
		if (type == "1") {			//移动	
			Umeng.GA.Pay(12, Umeng.GA.PaySource.移动, "005", 1 , 12 );
		} else if (type == "2") {		//联通
			Umeng.GA.Pay(12, Umeng.GA.PaySource.联通, "005", 1 , 12 );
		} else if (type == "3") {		//电信
			Umeng.GA.Pay(12, Umeng.GA.PaySource.电信, "005", 1 , 12 );
		} else if (type == "4" || type == string.Empty) {//无sim卡
			Umeng.GA.Pay(12, Umeng.GA.PaySource.不知道, "005", 1 , 12 );
		}
		Player player = Player.GetInstance();
		player.AddGold(150000);
		gold.text =   player._gold.ToString();
		Panel_Gold.transform.localPosition = new Vector3(0.0f,-4000.0f,0.0f);
		
		button_close.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
	}
	
	/// <summary>
	/// Same flow, with amount 18, code "006" and 258000 gold.
	/// </summary>
	public void OnGold3(string str)
	{
		if (str != "true") {
			return;
		}
		string type =  string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				type = jo.Call<string>("getType");
			}
		}
		
		if (type == "1") {			//移动	
			Umeng.GA.Pay(18, Umeng.GA.PaySource.移动, "006", 1 , 18 );
		} else if (type == "2") {		//联通
			Umeng.GA.Pay(18, Umeng.GA.PaySource.联通, "006", 1 , 18 );
		} else if (type == "3") {		//电信
			Umeng.GA.Pay(18, Umeng.GA.PaySource.电信, "006", 1 , 18 );
		} else if (type == "4" || type == string.Empty) {//无sim卡
			Umeng.GA.Pay(18, Umeng.GA.PaySource.不知道, "006", 1 , 18 );
		}
		Player player = Player.GetInstance();
		player.AddGold(258000);
		gold.text =   player._gold.ToString();
		Panel_Gold.transform.localPosition = new Vector3(0.0f,-4000.0f,0.0f);
		
		button_close.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
	}
	
	/// <summary>
	/// Same flow, with amount 29, code "007" and 435000 gold, plus the gift panels moved away.
	/// </summary>
	public void OnGold4(string str)
	{
		if (str != "true") {
			return;
		}
		string type =  string.Empty;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				type = jo.Call<string>("getType");
			}
		}
		
		if (type == "1") {			//移动	
			Umeng.GA.Pay(29, Umeng.GA.PaySource.移动, "007", 1 , 29 );
		} else if (type == "2") {		//联通
			Umeng.GA.Pay(29, Umeng.GA.PaySource.联通, "007", 1 , 29 );
		} else if (type == "3") {		//电信
			Umeng.GA.Pay(29, Umeng.GA.PaySource.电信, "007", 1 , 29 );
		} else if (type == "4" || type == string.Empty) {//无sim卡
			Umeng.GA.Pay(29, Umeng.GA.PaySource.不知道, "007", 1 , 29 );
		}
		Player player = Player.GetInstance();
		player.AddGold(435000);
		gold.text =   player._gold.ToString();
		panel_GoldLibao.transform.localPosition = new Vector3(0.0f,12000.0f,0.0f);
		// panel_GoldLibao2 is touched only in the Garage scene, so it needs to be assigned only
		// there.
		if (Application.loadedLevelName == "Garage") {//garage
			panel_GoldLibao2.transform.localPosition = new Vector3(0.0f,12000.0f,0.0f);
		}
		Panel_Gold.transform.localPosition = new Vector3(0.0f,-4000.0f,0.0f);
		
		button_close.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
	}
}
