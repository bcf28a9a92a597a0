/*
 * Spends 500 gold to enter a random stage. On success a panel shows for three seconds, then
 * tiaozhuan picks one of five stage IDs and loads LoadingScene. Without enough gold, the top-up
 * panel opens instead.
 */
using UnityEngine;

public class OnChaoRen : MonoBehaviour {
	public UIPanel panel;
	public UIPanel kdd;
	public UIPanel chongzhi;
	public void OnQiangHua() {
		
		Application.LoadLevel("CarIntensify");
	}
	public void OngO() {
		Player _player = Player.GetInstance ();
		bool o = _player.UseGold (500);
		if (o) {
			panel.transform.localPosition = new Vector3(0,0,0);
			kdd.transform.localPosition = new Vector3(0,8000,0);
			// Invoke finds tiaozhuan by its name string, so the method name must match.
			Invoke("tiaozhuan",3.0f);
		}
		else{
			chongzhi.transform.localPosition = new Vector3 (0,0,0);		
		}
	}
	void tiaozhuan() {
		Player _player = Player.GetInstance ();
		// The int overload of Random.Range excludes its upper bound, so ka is 1 to 5 and one of
		// the five cases always sets the ID.
		int ka = Random.Range (1,6);
		switch (ka) {
		case 1:
			_player.player_guankaID = "1001";
			break;
		case 2:
			_player.player_guankaID = "1002";
			break;
		case 3:
			_player.player_guankaID = "1003";
			break;
		case 4:
			_player.player_guankaID = "1004";
			break;
		case 5:
			_player.player_guankaID = "1005";
			break;
		}
		_player.Tzs_and_Phb = 1;
		Application.LoadLevel ("LoadingScene");
	}
}
