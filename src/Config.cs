/*
 * On start, sets the target frame rate from _frameRate, keeps the screen awake and brightens
 * ambient light.
 */
using UnityEngine;

public class Config : MonoBehaviour {
	public int _frameRate;
	
	void Start () {
		Application.targetFrameRate = _frameRate;
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		RenderSettings.ambientLight = new Color(1.6f,1.6f,1.6f);
		
	}

}
