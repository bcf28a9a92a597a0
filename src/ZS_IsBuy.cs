/*
 * Stores values received as strings on the Player singleton. IsBuy and IsButtomSprite keep the raw
 * text, while ZiFeiScale parses it to a float.
 */
using UnityEngine;

public class ZS_IsBuy : MonoBehaviour {
	
	public void IsBuy (string str) {
		Player player = Player.GetInstance ();
		player.isBuy = str;
	}
	public void IsButtomSprite (string str) {
		Player player = Player.GetInstance ();
		player.isButtomSprite = str;
	}
	public void ZiFeiScale (string scale) {
		// float.Parse uses the current culture and throws on non-numeric or null text, so
		// ziFeiScale then stays unchanged.
		float fscale = float.Parse (scale);
		Player player = Player.GetInstance ();
		player.ziFeiScale = fscale;
	}
}
