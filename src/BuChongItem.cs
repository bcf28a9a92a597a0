/*
 * Opens the buy panel for one of two items. It resets the shared Player.ItemNum to 5 and prices
 * the items at 5000 gold each, so the panel first shows 5 and 25000.
 */
using UnityEngine;

public class BuChongItem : MonoBehaviour {
	public UIPanel Buy;
	public UISprite tishi;
	public UISprite daodan_buton;
	public UISprite danqi_buton;
	public UILabel gold_num;
	public UILabel item_num;
	
	public void Ondaodan(){
		Player _player = Player.GetInstance ();
		// ItemNum lives on Player, so the plus and minus buttons in BuyItemAddAndjian change the
		// same count that is set here.
		_player.ItemNum = 5;
		item_num.text = _player.ItemNum.ToString();
		
		int goldNum = _player.ItemNum * 5000;
		gold_num.text = goldNum.ToString();
		Buy.transform.localPosition = new Vector3(0,0,0);
		tishi.spriteName = "xiaofei_daodan";
		// Only the matching confirm button is shown and the other is scaled to zero, so both items
		// share one panel.
		daodan_buton.transform.localScale = new Vector3(1,1,1);
		danqi_buton.transform.localScale = new Vector3(0,0,0);
		
	}
	public void Ondanqi(){
		Player _player = Player.GetInstance ();
		_player.ItemNum = 5;
		item_num.text = _player.ItemNum.ToString();
		
		int goldNum = _player.ItemNum * 5000;
		
		gold_num.text = goldNum.ToString();
		Buy.transform.localPosition = new Vector3(0,0,0);
		tishi.spriteName = "xiaofei_danqi";
		daodan_buton.transform.localScale = new Vector3(0,0,0);
		danqi_buton.transform.localScale = new Vector3(1,1,1);
		
	}
}
