/*
 * On start, moves every sprite in the array to one shared local point at y -215.
 */
using UnityEngine;

public class Button_Pos : MonoBehaviour {
	
	
	public UISprite[] sprite;

	void Start(){
		

		Player _player = Player.GetInstance();
		float x = 0;

		float y = -215;
		
		


		// Only the exact string "true" puts x at 250; any other value keeps 0.
		if (_player.isretard == "true") {
			
			x = 250;
			
			
		}else{
			
			
			
			x = 0;
			
		}
		
		
		
		for (int i = 0; i < sprite.Length; i++) {
			sprite[i].transform.localPosition = new Vector3 (x, y, 0);
		}
		
		
	}


	
	
}
