/*
 * Steps the shared Player.ItemNum up or down within 0 to 99 and redraws the count and its price at
 * 5000 gold per item.
 */
using UnityEngine;

public class BuyItemAddAndjian : MonoBehaviour {
	public UILabel Item_Num;
	public UILabel Gold_Num;
	public void OnJia() {
		Player _player = Player.GetInstance ();
		// At 99 a tap is ignored; from 98 it goes to 99 and shows 495000.
		if (_player.ItemNum >= 99) {
			return;
		}
		_player.ItemNum ++;
		int goldNum = _player.ItemNum * 5000;
		
		
		Item_Num.text = _player.ItemNum.ToString();
		Gold_Num.text = goldNum.ToString();

	}
	public void OnJian(){	
		Player _player = Player.GetInstance ();
		// At 0 the count stays put, so the price never goes below 0.
		if (_player.ItemNum <= 0) {
			return;
		}
		_player.ItemNum --;
		int goldNum = _player.ItemNum * 5000;
		
		
		Item_Num.text = _player.ItemNum.ToString();
		Gold_Num.text = goldNum.ToString();
		
	}
}
