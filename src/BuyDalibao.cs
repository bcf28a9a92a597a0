/*
 * Rewards a gift-pack purchase. With Player._NovicePackage set, it grants 10 each of items 1 and 2
 * and unlocks cars 1002 to 1005; otherwise it grants 2 each and unlocks car 1002, hiding _suo only
 * if that car is selected. It then hides _lijigoumai and _Xinshoulibao, shows _xuanzeditu and
 * _JiShuLibao, and reverses the tween. Set_NovicePackage runs only after the flag has been read.
 */
using UnityEngine;


/// <summary>
/// 购买大礼包
/// </summary>
public class BuyDalibao : MonoBehaviour {

	public TweenPosition _pos;
	public UILabel _danqi;
	public UILabel _daodan;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;
	public UISprite _Xinshoulibao;
	public UISprite _JiShuLibao;
	
	/// <summary>
	/// 购买新手大礼包回调
	/// </summary>
	public void OnBuyDaLiBao()
	{
		print("购买新手大礼包回调");
		Player _player = Player.GetInstance();
		if(_player._NovicePackage){
			
			// The label shows the count read before granting plus 10, so 5 missiles displays as
			// 15.
			int num = _player._Missile + 10;
		_player.SetItemNum(1, 10);
		_daodan.text = num.ToString();
		
		int num1 = _player._Nitrogen + 10;
		_player.SetItemNum(2, 10);
		_danqi.text = num1.ToString();
		}
		
		else{
			int num = _player._Missile + 2;
		_player.SetItemNum(1, 2);
		_daodan.text = num.ToString();
		
		int num1 = _player._Nitrogen + 2;
		_player.SetItemNum(2, 2);
		_danqi.text = num1.ToString();
		}
		
		  if(!_player._NovicePackage){
			_player.SetCarBool(1002);
			
			if(_player.Id == 1002){
				_suo.transform.localScale = new Vector3(0f,0f,0f);
			}
		}
		else {
				_player.SetCarBool(1002);
				_player.SetCarBool(1003);
				_player.SetCarBool(1004);
				_player.SetCarBool(1005);
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				
		}
		_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
		_lijigoumai.transform.localScale = new Vector3(0f,0f,0f);
		_player.Set_NovicePackage();
		
		_Xinshoulibao.transform.localScale = new Vector3(0f,0f,0f);
		_JiShuLibao.transform.localScale = new Vector3(1f,1f,1f);
		_pos.PlayReverse();
	}
}
