/*
 * Swipe pager for five sprites with five page dots. OnDrag reads only the first movement of a
 * touch to record a direction. OnPress then moves one page, highlights the matching dot, shifts
 * the five Player.player_TwwePos values by 1800, tweens each sprite, and clears the flags for the
 * next touch. The page bounds come from Globe.list_currentIndex and Globe.list_count. OnInitAction
 * settles the tweens just before the 0.2 s moves end.
 */
using UnityEngine;

public class Move : MonoBehaviour {
	
	
	public TweenPosition sprite1;
	public TweenPosition sprite2;
	public TweenPosition sprite3;
	public TweenPosition sprite4;
	public TweenPosition sprite5;
	
	public UISprite dian1;
	public UISprite dian2;
	public UISprite dian3;
	public UISprite dian4;
	public UISprite dian5;
	
	/// <summary>
	/// Set by the first drag event of a touch so that later events are ignored; OnPress clears it.
	/// </summary>
	private bool isTouch;
	/// <summary>
	/// Direction of the current swipe; at most one of the two is set per touch.
	/// </summary>
	private bool isRight;
	private bool isLeft;
	
	/// <summary>
	/// Set on any recognised swipe and cleared in OnClick; nothing else reads it.
	/// </summary>
	private bool isOnDrag;

	
	void OnDrag(Vector2 delta){
		
		if(!isTouch){
			// A movement of 0.5 or less either way leaves both directions unset but still latches
			// isTouch, so that touch moves no page.
			if(delta.x>0.5){
				
				isRight = true;
				isOnDrag = true;
				
			}else if(delta.x<-0.5){
				
				isLeft = true;
				isOnDrag = true;
				
			}

			isTouch = true;
		}
		
		
	}
	
	
	void OnPress(){
		
		
		// A leftward swipe (negative x) advances the page while the index is below list_count, so
		// the content moves left by 1800.
		if(Globe.list_currentIndex < Globe.list_count &&isLeft){
			Globe.list_currentIndex ++;
			
			// The dot at the new index gets map_dian2 and the rest get map_dian1; an index outside
			// 0 to 4 leaves the dots unchanged.
			switch (Globe.list_currentIndex) {
				
				
			case 0:
				dian1.spriteName = "map_dian2";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian1";
				
				break;
			case 1:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian2";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian1";
				
				break;
			case 2:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian2";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian1";
				
				break;
			case 3:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian2";
				dian5.spriteName = "map_dian1";
				
				break;
			case 4:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian2";
				
				break;
				
				
			}
			
			
			
			
			
			
			
			print("左 id "+Globe.list_currentIndex);
			
			
			Player p =Player.GetInstance();
			
			
			
			
			
			
			
			
			
			
			// Example: a stored position of 1800 becomes 0, and the sprite tweens from 1800 to 0
			// over 0.2 s.
			float fTemp_One = p.player_TwwePos1;
			p.player_TwwePos1 = p.player_TwwePos1 - 1800;
			float fTemp_Two = p.player_TwwePos1;
			
			sprite1.from = new Vector3(fTemp_One,-387,0);
			sprite1.to = new Vector3(fTemp_Two,-387,1);
			sprite1.duration = 0.2f;
			sprite1.PlayForward();
			
			
			
			float fTemp_Three = p.player_TwwePos2;
			p.player_TwwePos2 = p.player_TwwePos2 - 1800;
			float fTemp_Four = p.player_TwwePos2;
			
			sprite2.from = new Vector3(fTemp_Three,-387,0);
			sprite2.to = new Vector3(fTemp_Four,-387,1);
			sprite2.duration = 0.2f;
			sprite2.PlayForward();
			
			
			float fTemp_Five = p.player_TwwePos3;
			p.player_TwwePos3 = p.player_TwwePos3 - 1800;
			float fTemp_Six = p.player_TwwePos3;
			
			sprite3.from = new Vector3(fTemp_Five,-387,0);
			sprite3.to = new Vector3(fTemp_Six,-387,1);
			sprite3.duration = 0.2f;
			sprite3.PlayForward();
			
			
			float fTemp_Seven = p.player_TwwePos4;
			p.player_TwwePos4 = p.player_TwwePos4 - 1800;
			float fTemp_Eight = p.player_TwwePos4;
			
			sprite4.from = new Vector3(fTemp_Seven,-387,0);
			sprite4.to = new Vector3(fTemp_Eight,-387,1);
			sprite4.duration = 0.2f;
			sprite4.PlayForward();
			
			
			
			float fTemp_N = p.player_TwwePos5;
			p.player_TwwePos5 = p.player_TwwePos5 - 1800;
			float fTemp_Q = p.player_TwwePos5;
			
			sprite5.from = new Vector3(fTemp_N,-387,0);
			sprite5.to = new Vector3(fTemp_Q,-387,1);
			sprite5.duration = 0.2f;
			sprite5.PlayForward();
			
			
			
			
			
			// Invoked by name just under the tween length, so OnInitAction must keep its name.
			Invoke("OnInitAction",0.19f);
			
		}
		
		// A rightward swipe goes back one page while the index is above 0; isLeft and isRight are
		// never both set, so at most one branch runs.
		if(Globe.list_currentIndex > 0 && isRight){
			Globe.list_currentIndex --;
			
			
			switch (Globe.list_currentIndex) {
				
				
				
				
				
			case 0:
				dian1.spriteName = "map_dian2";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian1";
				
				break;
			case 1:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian2";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian1";
				
				break;
			case 2:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian2";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian1";
				
				break;
			case 3:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian2";
				dian5.spriteName = "map_dian1";
				
				break;
			case 4:
				dian1.spriteName = "map_dian1";
				dian2.spriteName = "map_dian1";
				dian3.spriteName = "map_dian1";
				dian4.spriteName = "map_dian1";
				dian5.spriteName = "map_dian2";
				
				break;
				
				
			}
			
			
			
			
			print("右 id "+Globe.list_currentIndex);
			
			
			
			Player p =Player.GetInstance();
			
			// Each position grows by 1800 here, the mirror of the leftward branch.
			float fTemp_One = p.player_TwwePos1;
			p.player_TwwePos1 = p.player_TwwePos1 + 1800;
			float fTemp_Two = p.player_TwwePos1;
			
			sprite1.from = new Vector3(fTemp_One,-387,0);
			sprite1.to = new Vector3(fTemp_Two,-387,1);
			sprite1.duration = 0.2f;
			sprite1.PlayForward();
			
			
			float fTemp_Three = p.player_TwwePos2;
			p.player_TwwePos2 = p.player_TwwePos2 + 1800;
			float fTemp_Four = p.player_TwwePos2;
			
			sprite2.from = new Vector3(fTemp_Three,-387,0);
			sprite2.to = new Vector3(fTemp_Four,-387,1);
			sprite2.duration = 0.2f;
			sprite2.PlayForward();
			
			float fTemp_Five = p.player_TwwePos3;
			p.player_TwwePos3 = p.player_TwwePos3 + 1800;
			float fTemp_Six = p.player_TwwePos3;
			
			sprite3.from = new Vector3(fTemp_Five,-387,0);
			sprite3.to = new Vector3(fTemp_Six,-387,1);
			sprite3.duration = 0.2f;
			sprite3.PlayForward();
			
			
			float fTemp_Seven = p.player_TwwePos4;
			p.player_TwwePos4 = p.player_TwwePos4 + 1800;
			float fTemp_Eight = p.player_TwwePos4;
			
			sprite4.from = new Vector3(fTemp_Seven,-387,0);
			sprite4.to = new Vector3(fTemp_Eight,-387,1);
			sprite4.duration = 0.2f;
			sprite4.PlayForward();
			
			
			
			float fTemp_N = p.player_TwwePos5;
			p.player_TwwePos5 = p.player_TwwePos5 + 1800;
			float fTemp_Q = p.player_TwwePos5;
			
			sprite5.from = new Vector3(fTemp_N,-387,0);
			sprite5.to = new Vector3(fTemp_Q,-387,1);
			sprite5.duration = 0.2f;
			sprite5.PlayForward();
			
			
			
			
			
			
			Invoke("OnInitAction",0.19f);
			
		}


		// Cleared even when neither branch ran, so each touch is judged on its own.
		isTouch = false;
		isLeft =false;
		isRight =false;
			
		
	}
	
	/// <summary>
	/// Sets each tween's from and to to the stored position and plays it in reverse over 0.01 s, so
	/// every sprite ends exactly there.
	/// </summary>
	private void OnInitAction(){
		
		
		Player p =Player.GetInstance();
		float fTemp_One = p.player_TwwePos1;
		
		float fTemp_Two =p.player_TwwePos1;
		
		sprite1.from = new Vector3(fTemp_One,-387,0);
		sprite1.to = new Vector3(fTemp_Two,-387,1);
		
		sprite1.duration = 0.01f;
		sprite1.PlayReverse();
		
		
		float fTemp_Three = p.player_TwwePos2;
		
		float fTemp_Four = p.player_TwwePos2;
		
		sprite2.from = new Vector3(fTemp_Three,-387,0);
		sprite2.to = new Vector3(fTemp_Four,-387,1);
		
		sprite2.duration = 0.01f;
		sprite2.PlayReverse();
		
		
		float fTemp_Five = p.player_TwwePos3;
		
		float fTemp_Six = p.player_TwwePos3;
		
		sprite3.from = new Vector3(fTemp_Five,-387,0);
		sprite3.to = new Vector3(fTemp_Six,-387,1);
		
		sprite3.duration = 0.01f;
		sprite3.PlayReverse();
		
		
		float fTemp_Seven = p.player_TwwePos4;
		
		float fTemp_Eight = p.player_TwwePos4;
		
		sprite4.from = new Vector3(fTemp_Seven,-387,0);
		sprite4.to = new Vector3(fTemp_Eight,-387,1);
		
		sprite4.duration = 0.01f;
		sprite4.PlayReverse();
		
		

		float fTemp_N = p.player_TwwePos5;
		
		float fTemp_Q = p.player_TwwePos5;
		
		sprite5.from = new Vector3(fTemp_N,-387,0);
		sprite5.to = new Vector3(fTemp_Q,-387,1);
		
		sprite5.duration = 0.01f;
		sprite5.PlayReverse();
		
		
		
	}
	
	
	/// <summary>
	/// Consumes the drag flag so the next click starts clear; a plain click does nothing.
	/// </summary>
	void OnClick(){
		
		
		if(!isOnDrag){
			
		}else{
			
			isOnDrag = false;
			
		}
		
		
	}
	
	
	
	
}
