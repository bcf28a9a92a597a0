/*
 * Hands out a bundle by passing 2 to SetItemNum for items 1 and 2, and to AddNo2 and AddSocket. It
 * then closes the panels as DL_Close does and picks the button and badge sprite names from player
 * string flags.
 */
using UnityEngine;

public class DL_LiBao : MonoBehaviour {

	public UILabel daodan;
	
	public UILabel danqi;
	
	public UIPanel daoju;
	
	public UIPanel mianfei;
	
	public UISprite sp10;
	
	public UIButton sprite;
	
	public No2UI no2;
	
	public SocketUI sock;
	
	
	
	public void GetDl (){
		
		

		Player _player = Player.GetInstance();
		
		_player.SetItemNum (1, 2);
		
		_player.SetItemNum(2,2);
		
		no2.AddNo2(2);
		
		sock.AddSocket(2);
		

		if (_player.Iskey == "true") {
			
			daoju.transform.localPosition = new Vector3(0,0,0);
			
		}else{
			daoju.transform.localPosition = new Vector3(0,-6000,0);
			
			
			Time.timeScale = 1;
			
		}
		
		mianfei.transform.localPosition = new Vector3(0,-8000,0);
		
		
		// isBuy "1" and "0" each choose their own sprite; any other value, null included, falls
		// through to the last one.
		if (_player.isBuy == "1") {
			
			sprite.normalSprite = "libao_goumai";
			
		} else if(_player.isBuy == "0"){
			
			sprite.normalSprite = "lingquanniuAYX";
			
		}else {
			
			
			sprite.normalSprite = "lijiqianggou";
		}
		
		
		// The badge is swapped for any isshow value other than "true".
		if(_player.isshow != "true"){
			
			
			sp10.spriteName = "libao_10_1";
		}

		
	}
	
	
	
}
