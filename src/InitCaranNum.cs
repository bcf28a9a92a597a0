/*
 * Sets up one car tile. Awake copies Player.Id; Start then shows or hides the lock from that id's
 * unlock flag, plays the newbie tween once, fills in the nitrogen and missile counts and hides one
 * of two pack sprites.
 */
using UnityEngine;

public class InitCaranNum : MonoBehaviour
{
	
	public UISprite _lock;
	
	public UILabel _danqiNum;
	
	public UILabel _daodanNum;
	
	public UISprite _Xinshoulibao;
	public UISprite _JiShuLibao;
	
	
	private int id;
	
	
	public TweenPosition _Newbie;

    private void Awake()
    {
        id = Player.GetInstance().Id;
    }

	
	
	private void Start ()
	{
        print("jinlaile");
		Player p = Player.GetInstance();
		
		// Car 1001 never shows a lock; ids outside 1001 to 1005 leave the lock as it was placed in
		// the scene.
		if(id == 1001){
			
			_lock.transform.localScale = new Vector3(0,0,0);
		}
		
		if(id == 1002){
			if(!p.pCarlock_two){
				_lock.transform.localScale = new Vector3(1,1,1);
			}else{
				
				_lock.transform.localScale = new Vector3(0,0,0);
			}
			
			
		}
		
		if(id == 1003){
			
			if(!p.pCarlock_three){
				_lock.transform.localScale = new Vector3(1,1,1);
			}else{
				
				_lock.transform.localScale = new Vector3(0,0,0);
			}
			
		}
		
		if(id == 1004){
			
			if(!p.pCarlock_four){
				_lock.transform.localScale = new Vector3(1,1,1);
			}else{
				
				_lock.transform.localScale = new Vector3(0,0,0);
			}
			
		}
		
		
		if(id == 1005){
			
			if(!p.pCarlock_five){
				_lock.transform.localScale = new Vector3(1,1,1);
			}else{
				
				_lock.transform.localScale = new Vector3(0,0,0);
			}
			
		}
		
		
		
		
		// On the first run only: the flag is set before SetOneLiBao, so later starts play the
		// tween in reverse.
		if(!p._Newbie_buy){
			
			_Newbie.PlayForward();
			p._Newbie_buy = true;
			
			p.SetOneLiBao();
			
			
		}else{
			
			
			
			_Newbie.PlayReverse();
			
		}
		
		
		
		_danqiNum.text = p._Nitrogen.ToString();
		_daodanNum.text = p._Missile.ToString();
		
		// Exactly one pack sprite is hidden, chosen by _NovicePackage.
		if(p._NovicePackage){
			
			
			_Xinshoulibao.transform.localScale = new Vector3(0,0,0);
		}else{
			
			
			_JiShuLibao.transform.localScale = new Vector3(0,0,0);
			
		}
		

		
		
		
	}
	
	



}
