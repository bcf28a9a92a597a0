/*
 * Handles a bundle purchase result that is exactly "true". With Player.IsCharge set it reports
 * amount 29, code "001" through Umeng.GA.Pay; otherwise it moves the name panel to the origin at
 * once. Either way it calls SetItemNum with 12 for items 1 and 2 and refreshes both labels. It
 * also calls SetCarBool(1004) and SetLB_XZ_1 and moves both huodong panels to y 22000.
 */
using UnityEngine;

public class SDK_JiShu : MonoBehaviour {
	public UIPanel huodong;
	public UIPanel huodong2;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;
	public UILabel _danqi;
	public UILabel _daodan;
	public UIPanel name;
	
	public void OnJiShu(string str)
	{
		if (str != "true") {
			return;
		}

		Player player = Player.GetInstance ();
		if (Player.GetInstance ().IsCharge) {
			string str_name = player.player_name;
			// A null player_name schedules T_name two seconds later, so the name panel appears
			// after the payment report rather than at once; an empty string does not schedule it.
			if(str_name == null){
				Invoke("T_name",2f);
			}
			string type =  string.Empty;
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
					type = jo.Call<string>("getType");
					
				}
			}
			
			if (type == "1") {			//移动	
				Umeng.GA.Pay(29, Umeng.GA.PaySource.移动, "001", 1 , 29 );
			} else if (type == "2") {		//联通
				Umeng.GA.Pay(29, Umeng.GA.PaySource.联通, "001", 1 , 29 );
			} else if (type == "3") {		//电信
				Umeng.GA.Pay(29, Umeng.GA.PaySource.电信, "001", 1 , 29 );
			} else if (type == "4" || type == string.Empty) {//无sim卡
				Umeng.GA.Pay(29, Umeng.GA.PaySource.不知道, "001", 1 , 29 );
			}
		} else {
			name.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		}
		player.SetItemNum (1,12);
		player.SetItemNum (2,12);
		int num1 = player._Missile;
		_daodan.text = num1.ToString ();
		int num2 = player._Nitrogen;
		_danqi.text = num2.ToString ();
		player.SetCarBool (1004);
		player.SetLB_XZ_1 ();//设置相应状态


		// The button sprites switch only when the current Id is already 1004.
		if(player.Id == 1004){
			_suo.transform.localScale = new Vector3(0.0f,0.0f,0.0f);//设置按钮状态
			_xuanzeditu.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			_lijigoumai.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		}
		huodong.transform.localPosition = new Vector3(0.0f,22000.0f,0.0f);
		huodong2.transform.localPosition = new Vector3(0.0f,22000.0f,0.0f);

	}
	
	void T_name(){
		name.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
}
