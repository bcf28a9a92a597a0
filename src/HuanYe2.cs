/*
 * Pages a row of four sprites left or right in steps of 1800 units. The positions live in
 * Player.player_QDPos1 to 4 and the page index in Gold2.list_currentIndex; LQ_Init.Start sets
 * both, so it must run first. Each button shifts all four stored positions and tweens each sprite
 * from its old to its new position over 0.2 s. OnInitAction then settles the tweens on the stored
 * positions.
 */
using UnityEngine;

public class HuanYe2 : MonoBehaviour {
	
	public TweenPosition sprite1;
	public TweenPosition sprite2;
	public TweenPosition sprite3;
	
	public TweenPosition sprite4;
	
	
	
	/// <summary>
	/// Goes back one page, only while the index is above 0; each stored position grows by 1800.
	/// </summary>
	public void OnYouButton(){
		
		if (Gold2.list_currentIndex > 0) {
			
			Gold2.list_currentIndex --;
			
			Player p =Player.GetInstance();
			
			// Example from LQ_Init's start: after one forward step sprite1 sits at -1800, so this
			// tween runs from -1800 to 0.
			float fTemp_One = p.player_QDPos1;
			p.player_QDPos1 = p.player_QDPos1 + 1800;
			float fTemp_Two = p.player_QDPos1;
			
			sprite1.from = new Vector3(fTemp_One,-387,0);
			sprite1.to = new Vector3(fTemp_Two,-387,1);
			sprite1.duration = 0.2f;
			sprite1.PlayForward();
			
			float fTemp_Three = p.player_QDPos2;
			p.player_QDPos2 = p.player_QDPos2 + 1800;
			float fTemp_Four = p.player_QDPos2;
			
			sprite2.from = new Vector3(fTemp_Three,-387,0);
			sprite2.to = new Vector3(fTemp_Four,-387,1);
			sprite2.duration = 0.2f;
			sprite2.PlayForward();
			
			
			float fTemp_Five = p.player_QDPos3;
			p.player_QDPos3 = p.player_QDPos3 + 1800;
			float fTemp_Six = p.player_QDPos3;
			
			sprite3.from = new Vector3(fTemp_Five,-387,0);
			sprite3.to = new Vector3(fTemp_Six,-387,1);
			sprite3.duration = 0.2f;
			sprite3.PlayForward();
			
			
			float fTemp_Seven = p.player_QDPos4;
			p.player_QDPos4 = p.player_QDPos4 + 1800;
			float fTemp_Eight = p.player_QDPos4;
			
			sprite4.from = new Vector3(fTemp_Seven,-387,0);
			sprite4.to = new Vector3(fTemp_Eight,-387,1);
			sprite4.duration = 0.2f;
			sprite4.PlayForward();
			
			
			
			// 0.19 s is just under the 0.2 s tween, so the reset lands before the tween ends; the
			// call is made by name, so OnInitAction must keep its name.
			Invoke("OnInitAction",0.19f);
		}
		
		
		
		
		
		

		
		
	}
	
	
	/// <summary>
	/// Goes forward one page while the index is below Gold2.list_count; with a count of 3 the index
	/// runs 0 to 3, one step per sprite. Each position drops by 1800, so 0, 1800, 3600, 5400
	/// becomes -1800, 0, 1800, 3600.
	/// </summary>
	public void OnZhouButton(){
		
		if (Gold2.list_currentIndex < Gold2.list_count) {
			Gold2.list_currentIndex ++;
			
			Player p =Player.GetInstance();
			float fTemp_One = p.player_QDPos1;
			p.player_QDPos1 = p.player_QDPos1 - 1800;
			float fTemp_Two = p.player_QDPos1;
			
			sprite1.from = new Vector3(fTemp_One,-387,0);
			sprite1.to = new Vector3(fTemp_Two,-387,1);
			sprite1.duration = 0.2f;
			sprite1.PlayForward();
			
			float fTemp_Three = p.player_QDPos2;
			p.player_QDPos2 = p.player_QDPos2 - 1800;
			float fTemp_Four = p.player_QDPos2;
			
			sprite2.from = new Vector3(fTemp_Three,-387,0);
			sprite2.to = new Vector3(fTemp_Four,-387,1);
			sprite2.duration = 0.2f;
			sprite2.PlayForward();
			
			
			float fTemp_Five = p.player_QDPos3;
			p.player_QDPos3 = p.player_QDPos3 - 1800;
			float fTemp_Six = p.player_QDPos3;
			
			sprite3.from = new Vector3(fTemp_Five,-387,0);
			sprite3.to = new Vector3(fTemp_Six,-387,1);
			sprite3.duration = 0.2f;
			sprite3.PlayForward();
			
			
			float fTemp_Seven = p.player_QDPos4;
			p.player_QDPos4 = p.player_QDPos4 - 1800;
			float fTemp_Eight = p.player_QDPos4;
			
			sprite4.from = new Vector3(fTemp_Seven,-387,0);
			sprite4.to = new Vector3(fTemp_Eight,-387,1);
			sprite4.duration = 0.2f;
			sprite4.PlayForward();
			
			
			
			Invoke("OnInitAction",0.19f);
			
		}

		
		
	}
	
	/// <summary>
	/// Rebuilds each tween with from and to both at the stored position and plays it in reverse
	/// over 0.01 s, so each sprite ends at its stored position whichever way the tween plays.
	/// </summary>
	private void OnInitAction(){


		Player p =Player.GetInstance();
		float fTemp_One = p.player_QDPos1;
		
		float fTemp_Two = p.player_QDPos1;
		
		sprite1.from = new Vector3(fTemp_One,-387,0);
		sprite1.to = new Vector3(fTemp_Two,-387,1);
		
		sprite1.duration = 0.01f;
		sprite1.PlayReverse();
		
		float fTemp_Three = p.player_QDPos2;
		
		float fTemp_Four = p.player_QDPos2;
		
		sprite2.from = new Vector3(fTemp_Three,-387,0);
		sprite2.to = new Vector3(fTemp_Four,-387,1);
		
		sprite2.duration = 0.01f;
		sprite2.PlayReverse();
		
		
		float fTemp_Five = p.player_QDPos3;
		
		float fTemp_Six = p.player_QDPos3;
		
		sprite3.from = new Vector3(fTemp_Five,-387,0);
		sprite3.to = new Vector3(fTemp_Six,-387,1);
		
		sprite3.duration = 0.01f;
		sprite3.PlayReverse();
		
		
		float fTemp_Seven = p.player_QDPos4;
		
		float fTemp_Eight = p.player_QDPos4;
		
		sprite4.from = new Vector3(fTemp_Seven,-387,0);
		sprite4.to = new Vector3(fTemp_Eight,-387,1);
		
		sprite4.duration = 0.01f;
		sprite4.PlayReverse();
		
	}
	
	
	
}
