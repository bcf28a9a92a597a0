/*
 * Switches synchronously to the scene named HongBao when OnHongBao is called.
 */
using UnityEngine;

public class Scene_Hb : MonoBehaviour {

	
	public void OnHongBao(){	
		
		
		Application.LoadLevel("HongBao");
		
		
	}
	
	
}
