/*
 * Closes the free panel by moving it far off screen. The other panel is either recentred or also
 * moved away, and moving it away resumes game time.
 */
using UnityEngine;

public class DL_Close : MonoBehaviour {
	
	public UIPanel daoju;
	
	public UIPanel mianfei;
	
	public void Close (){
		
		Player _player = Player.GetInstance();
		
		if (_player.Iskey == "true") {
			
			daoju.transform.localPosition = new Vector3(0,0,0);
			
		}else{
			daoju.transform.localPosition = new Vector3(0,-6000,0);
			
			// Resuming time happens only in this branch, when the other panel is hidden.
			Time.timeScale = 1;
			
		}
		
		mianfei.transform.localPosition = new Vector3(0,-8000,0);
		
		
	}
	
	
	
}
