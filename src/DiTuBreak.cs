/*
 * Switches scenes from the map screen: two handlers load Xuanzhemoshi or DiTuXuanZhe directly,
 * while GoGame schedules Tiaozhan to load LoadingScene after one second, calls SetAward with the
 * chapter number when player_guankaID names a fifth stage, and clears Tzs_and_Phb.
 */
using UnityEngine;

public class DiTuBreak : MonoBehaviour {


	public void OnDiTuBreak()
	{
		Application.LoadLevel("Xuanzhemoshi");
	}
	public void OnDiTuXuanzhe()
	{
		Application.LoadLevel("DiTuXuanZhe");
	}
	public void GoGame()
	{
		Invoke("Tiaozhan", 1f);
		Player play = Player.GetInstance();
		if (play.player_guankaID=="1001_5") {
			play.SetAward(1);
		}else if(play.player_guankaID=="1002_5"){
			play.SetAward(2);
		}else if(play.player_guankaID=="1003_5"){
			play.SetAward(3);
		}else if(play.player_guankaID=="1004_5"){
			play.SetAward(4);
		}else if(play.player_guankaID=="1005_5"){
			play.SetAward(5);
		}
		play.Tzs_and_Phb=0;
	}
	void Tiaozhan()
	{
		Application.LoadLevel ("LoadingScene");
	}
}
