/*
 * At scene start, hides the button when baoyueshow is off. Otherwise it first expires the package
 * when its month has passed, then opens the claim panel if the package is active but unclaimed.
 */
using UnityEngine;

public class BaoYueInit : MonoBehaviour {
	public GameObject baoyuebutton;
	public UIPanel baoyuelq ;
	void Start () {
		Player _player = Player.GetInstance ();
		if (!_player.baoyueshow) {
			baoyuebutton.SetActive(false);
		
			return;
		}
		// OnDownTime runs before the check below, so an expired package no longer opens the claim
		// panel.
		OnDownTime ();
		if (_player.baoyue && !_player.baoyueLQ) {
			baoyuelq.transform.localPosition = Vector3.zero;
		}
	}
	/// <summary>
	/// Expiry happens only when kk_day equals baoyue_day and kk_yue is the month after baoyue_yue.
	/// Month 12 wraps to 1, so 12 followed by 1 clears both flags.
	/// </summary>
	void OnDownTime() {
		Player _player = Player.GetInstance ();
		if (_player.baoyue_day == _player.kk_day) {
			if(_player.baoyue_yue == 12){
				if (_player.kk_yue == 1) {
					_player.SetBaoyue(false);
					_player.SetBaoyueLQ(false);
				}
			}
			else if(_player.baoyue_yue + 1 == _player.kk_yue){
				_player.SetBaoyue(false);
				_player.SetBaoyueLQ(false);
			}
		}
	}
}
