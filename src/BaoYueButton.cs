/*
 * Opens a panel at the origin. It first picks the buy button's sprite from Player.isBuy ("1", "0"
 * or anything else) and shows zifei unless isshow is "false".
 */
using UnityEngine;

public class BaoYueButton : MonoBehaviour {
	public UIButton goumai;
	public UIPanel panel;
	public UISprite sprite;
	public UISprite zifei;
	 public void OnBaoYue() {
		Player _player = Player.GetInstance ();
		if (_player.isBuy == "1") {
			goumai.normalSprite = "libao_goumai";
			} else if (_player.isBuy == "0") {
			goumai.normalSprite = "lingquanniuAYX";
			} else {
			goumai.normalSprite = "lijiqianggou";
			}
		if (_player.isshow == "false") {
			zifei.transform.localScale = Vector3.zero;

			} else {
			zifei.transform.localScale = Vector3.one;
			}
		
		panel.transform.localPosition = Vector3.zero;
		// When baoyue is set, the buy button is shrunk to zero; otherwise sprite is shrunk
		// instead.
		if (_player.baoyue) {
			goumai.transform.localScale = Vector3.zero;
		}
		else{
			sprite.transform.localScale = Vector3.zero;
		}
	 }
}
