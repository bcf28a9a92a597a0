/*
 * Both handlers do the same thing: they move the panel to the origin and, when isshow is "false",
 * set the sprite to "libao_10_1".
 */
using UnityEngine;

public class OnBuyItem : MonoBehaviour {
	public UIPanel panel;
	public UISprite sprite;
	public void OnDaoDan()
	{
		panel.transform.localPosition = new Vector3(0,0,0);
		Player _player = Player.GetInstance();
		if(_player.isshow == "false")
		{
			sprite.spriteName = "libao_10_1";
		}
	}

	public void OnDanQi()
	{
		panel.transform.localPosition = new Vector3(0,0,0);
		Player _player = Player.GetInstance();
		if(_player.isshow == "false")
		{
			sprite.spriteName = "libao_10_1";
		}
	}
}
