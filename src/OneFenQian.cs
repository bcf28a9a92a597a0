/*
 * Grants 2 each of items 1 and 2 when the purchase callback fires, updates the labels and plays
 * the panel tween in reverse to close it.
 */
using UnityEngine;

public class OneFenQian : MonoBehaviour {
	
	public TweenPosition _Action;
	public UILabel _danqi;
	public UILabel _daodan;
	public void OnCloseAction () {
		_Action.PlayReverse();
	}
	public void OnBuyLibao () {
		print("购买一分钱礼包回调！");
		Player _player = Player.GetInstance();
		// The label value is computed before SetItemNum; for example, 3 missiles shows 5.
		int num = _player._Missile + 2;
		_player.SetItemNum(1,2);
		_daodan.text = num.ToString();
		
		int danqi = _player._Nitrogen + 2;
		_player.SetItemNum(2,2);
		_danqi.text = danqi.ToString();
		
		_Action.PlayReverse();
	}
}
