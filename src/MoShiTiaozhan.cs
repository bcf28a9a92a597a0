/*
 * Button handlers that load the map selection, player challenge or garage scene.
 */
using UnityEngine;

public class MoShiTiaozhan : MonoBehaviour {
	
	public void OnXuanZheDiTu(){
		
		Application.LoadLevel("DiTuXuanZhe");
		
	}
	
	public void OnWanJiaTiaoZhan(){
		
		Application.LoadLevel("PlayerChallenge");
		
	}
	
	
	public void OnGarage(){
		
		Application.LoadLevel("Garage");
		Player p = Player.GetInstance();
		
		// Drops the first four challenge cars; the list needs at least four entries.
		p.PlayerChallenge_CarArray.RemoveRange(0,4);
	}
	
	public void OnGarage2(){
		
		Application.LoadLevel("Garage");
		
	}
	
}
