/*
 * Loads the Lottery scene, or returns to Garage only when both LotteryChouJiang and LotteryHB are
 * true, and sets MeiCi on that path.
 */
using UnityEngine;

public class tiaozhuan : MonoBehaviour {
	public void OnChouJiangGO(){
		Application.LoadLevel ("Lottery");
	}
	public void OnChouJiangBreak(){
		Player _player = Player.GetInstance ();
		if (!_player.LotteryChouJiang) {
			return;
		}
		if (!_player.LotteryHB) {
			return;
		}
		Application.LoadLevel ("Garage");
		_player.MeiCi = true;
	}
}
