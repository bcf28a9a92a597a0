using UnityEngine;

public class HuanYe : MonoBehaviour {

	/// <summary>
	/// Tweens for five panels that slide together horizontally. Each is paired with the matching
	/// Player.player_TwwePos field: sprite1 with player_TwwePos1, through sprite5 with
	/// player_TwwePos5.
	/// </summary>
	public TweenPosition sprite1;
	public TweenPosition sprite2;
	public TweenPosition sprite3;
	public TweenPosition sprite4;
	public TweenPosition sprite5;

	/// <summary>
	/// Page-indicator dots. The dot whose number equals Globe.list_currentIndex + 1 gets
	/// "map_dian2" and the other four get "map_dian1".
	/// </summary>
	public UISprite dian1;
	public UISprite dian2;
	public UISprite dian3;
	public UISprite dian4;
	public UISprite dian5;

	/// <summary>
	/// Steps back one page: it lowers the shared index and slides every panel 1800 units in the
	/// positive x direction over 0.2 seconds.
	/// </summary>
	public void OnYouButton()
	{
		// At index 0 the press does nothing, so the index never goes below zero and the stored
		// positions stay unchanged.
		if (Globe.list_currentIndex > 0)
		{
			Globe.list_currentIndex--;

			// Only indices 0 to 4 have a case, so any other index leaves the dots as they were.
			// The same switch is repeated in OnZhouButton.
			switch(Globe.list_currentIndex)
			{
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
			print("右 id " + Globe.list_currentIndex);
			// Panel positions live on the Player singleton rather than on this component, so each
			// press adds to the offset left by earlier presses.
			Player play= Player.GetInstance();
			// Reads the old position, then writes the new one back before the tween starts. For
			// example, 0 becomes 1800, and the tween runs from x 0 to x 1800 at y -387.
			float playfrom0= play.player_TwwePos1;
			play.player_TwwePos1 +=1800;
			float playto0 = play.player_TwwePos1;

			sprite1.from = new Vector3(playfrom0, -387, 0);
			sprite1.to = new Vector3(playto0, -387, 1);
			sprite1.duration = 0.2f;
			sprite1.PlayForward();

			float playfrom1= play.player_TwwePos2;
			play.player_TwwePos2 += 1800;
			float playto1 = play.player_TwwePos2;

			sprite2.from = new Vector3(playfrom1, -387, 0);
			sprite2.to = new Vector3(playto1, -387, 1);
			sprite2.duration = 0.2f;
			sprite2.PlayForward();

			float playfrom2 = play.player_TwwePos3;
			play.player_TwwePos3 +=1800;
			float playto2 = play.player_TwwePos3;

			sprite3.from = new Vector3(playfrom2, -387, 0);
			sprite3.to = new Vector3(playto2, -387, 1);
			sprite3.duration = 0.2f;
			sprite3.PlayForward();

			float playfrom3 = play.player_TwwePos4;
			play.player_TwwePos4 +=1800	;
			float playto3 = play.player_TwwePos4;

			sprite4.from = new Vector3(playfrom3, -387, 0);
			sprite4.to = new Vector3(playto3, -387, 1);
			sprite4.duration = 0.2f;
			sprite4.PlayForward();

			float playfrom4 = play.player_TwwePos5;
			play.player_TwwePos5 += 1800;
			float playto4 = play.player_TwwePos5;

			sprite5.from = new Vector3(playfrom4, -387, 0);
			sprite5.to = new Vector3(playto4, -387, 1);
			sprite5.duration = 0.2f;
			sprite5.PlayForward();

			// Runs the snap step 0.19 seconds later, just before the 0.2 second tweens would
			// finish. Invoke finds the method by its name string, so renaming OnInitAction stops
			// this call from working.
			Invoke("OnInitAction",0.19f);
		}
	}

	/// <summary>
	/// Steps forward one page: it raises the shared index and slides every panel 1800 units in the
	/// negative x direction. It mirrors OnYouButton with the signs reversed.
	/// </summary>
	public void OnZhouButton()
	{
		// The check is index < list_count, so after the increment the index can reach list_count
		// itself.
		if (Globe.list_currentIndex  < Globe.list_count)
		{
			Globe.list_currentIndex ++;
			switch(Globe.list_currentIndex)
			{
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
			print("左 id " + Globe.list_currentIndex);
			Player play= Player.GetInstance();

			// Example: a stored value of 1800 becomes 0, so the tween runs from x 1800 to x 0.
			float playfrom0= play.player_TwwePos1;
			play.player_TwwePos1 -=1800;
			float playto0 = play.player_TwwePos1;

			sprite1.from = new Vector3(playfrom0, -387, 0);
			sprite1.to = new Vector3(playto0, -387, 1);
			sprite1.duration = 0.2f;
			sprite1.PlayForward();

			float playfrom1= play.player_TwwePos2;
			play.player_TwwePos2 -=1800;
			float playto1 = play.player_TwwePos2;
			sprite2.from = new Vector3(playfrom1, -387, 0);
			sprite2.to = new Vector3(playto1, -387, 1);
			sprite2.duration = 0.2f;
			sprite2.PlayForward();

			float playfrom2 = play.player_TwwePos3;
			play.player_TwwePos3 -=1800;
			float playto2 = play.player_TwwePos3;
			sprite3.from = new Vector3(playfrom2, -387, 0);
			sprite3.to = new Vector3(playto2, -387, 1);
			sprite3.duration = 0.2f;
			sprite3.PlayForward();

			float playfrom3 = play.player_TwwePos4;
			play.player_TwwePos4 -=1800;
			float playto3 = play.player_TwwePos4;
			sprite4.from = new Vector3(playfrom3, -387, 0);
			sprite4.to = new Vector3(playto3, -387, 1);
			sprite4.duration = 0.2f;
			sprite4.PlayForward();

			float playfrom4 = play.player_TwwePos5;
			play.player_TwwePos5 -=1800;
			float playto4 = play.player_TwwePos5;
			sprite5.from = new Vector3(playfrom4, -387, 0);
			sprite5.to = new Vector3(playto4, -387, 1);
			sprite5.duration = 0.2f;
			sprite5.PlayForward();

			// Uses the same 0.19 second delay as OnYouButton, so both directions end with the same
			// snap step.
			Invoke("OnInitAction",0.19f);

		}
	}



	/// <summary>
	/// Pins each tween to the position already stored on Player. Because from and to share that x,
	/// the 0.01 second reverse play keeps x fixed there instead of easing between two points.
	/// </summary>
	private void OnInitAction()
	{
		Player play= Player.GetInstance();
		// The Player fields already hold the new values written by the button handler, so both
		// ends of the tween use the target position.
		float playfrom0= play.player_TwwePos1;
		float playto0 = play.player_TwwePos1;
		sprite1.from = new Vector3(playfrom0, -387, 0);
		sprite1.to = new Vector3(playto0, -387, 1);
		sprite1.duration = 0.01f;
		// Plays in reverse toward from. The z component therefore heads back to 0 while x stays
		// fixed.
		sprite1.PlayReverse();


		float playfrom1= play.player_TwwePos2;
		float playto1 = play.player_TwwePos2;
		sprite2.from = new Vector3(playfrom1, -387, 0);
		sprite2.to = new Vector3(playto1, -387, 1);
		sprite2.duration = 0.01f;
		sprite2.PlayReverse();

		float playfrom2 = play.player_TwwePos3;
		float playto2 = play.player_TwwePos3;
		sprite3.from = new Vector3(playfrom2, -387, 0);
		sprite3.to = new Vector3(playto2, -387, 1);
		sprite3.duration = 0.01f;
		sprite3.PlayReverse();

		float playfrom3 = play.player_TwwePos4;
		float playto3 = play.player_TwwePos4;
		sprite4.from = new Vector3(playfrom3, -387, 0);
		sprite4.to = new Vector3(playto3, -387, 1);
		sprite4.duration = 0.01f;
		sprite4.PlayReverse();

		float playfrom4 = play.player_TwwePos5;
		float playto4 = play.player_TwwePos5;
		sprite5.from = new Vector3(playfrom4, -387, 0);
		sprite5.to = new Vector3(playto4, -387, 1);
		sprite5.duration = 0.01f;
		sprite5.PlayReverse();

	}

}
