/*
 * Shop button callbacks. OnBuyDaoDan and OnBuyDanQi add 2 of item 1 or item 2 and show the count
 * read beforehand plus 2. OnBuyOneCar unlocks the car matching Player.Id, scales _suo and
 * _lijigoumai to zero, restores _xuanzeditu, and reverses the panel tween.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour {

	public UILabel _danqi;
	public UILabel _daodan;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;
	public TweenPosition pos;
	
	public void OnBuyDaoDan()
	{
		print("购买导弹回调！");
		Player _player = Player.GetInstance();
		int num = _player._Missile + 2;
		_player.SetItemNum(1, 2);
		_daodan.text = num.ToString();
	}
	public void OnBuyDanQi()
	{
		print("购买氮气回调！");
		Player _player = Player.GetInstance();
		int num = _player._Nitrogen + 2;
		_player.SetItemNum(2, 2);
		_danqi.text = num.ToString();
	}
	public void OnBuyOneCar()
	{
		print("解锁单个车辆！");
		_suo.transform.localScale = new Vector3(0f,0f,0f);
		Player _player = Player.GetInstance();
		_player.SetCarBool(_player.Id);
		_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
		_lijigoumai.transform.localScale = new Vector3(0f,0f,0f);
		pos.PlayReverse();
	}
}
