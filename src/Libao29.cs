/*
 * Grants the 29 pack when passed the string "true": 12 each of items 1 and 2, plus car 1004; any
 * other string returns at once. Only when Player.IsCharge is set does it then report the payment
 * to Umeng and load LoadingScene or Garage, chosen by gameData.found.
 */
using UnityEngine;

public class Libao29 : MonoBehaviour {
	public GameObject date;
	public void OnJiShu(string str)
	{
		if(str!="true"){
			return ;
		}
		Player _player = Player.GetInstance();
		_player.SetItemNum(1, 12);
		_player.SetItemNum(2, 12);
		_player.SetCarBool(1004);

		if(Player.GetInstance().IsCharge==true){

			string name = _player.player_name;
			if(name == null){
				Invoke("T_name",2f);
			}
			string data = string.Empty;
	
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
					// The getType result picks the Umeng pay source; any other non-empty value
					// records no payment.
					data = jo.Call<string>("getType");
				}
			}
			if(data == "1"){
				Umeng.GA.Pay(29, Umeng.GA.PaySource.移动,"001",1,29);
			}else if(data == "2"){
				Umeng.GA.Pay(29, Umeng.GA.PaySource.联通,"001",1,29);
			}else if(data == "3"){				
				Umeng.GA.Pay(29, Umeng.GA.PaySource.电信,"001",1,29);
			}else if(data == "4" || data == string.Empty){
			
				Umeng.GA.Pay(29, Umeng.GA.PaySource.不知道,"001",1,29);
			}
			
			GameDataManager gamedata=date.GetComponent<GameDataManager>();
				if(!gamedata.gameData.found)
				{
					Application.LoadLevel("LoadingScene");
					print("第一次进入游戏！");
				}
				else 
				{
					Application.LoadLevel("Garage");
					print("第二次进入游戏");
				}
		}
		
	}
}
