/*
 * OnGameStop brings the panel to the origin and freezes scaled time with timeScale 0. OnGameGo
 * restores timeScale 1 and moves the panel to y -8000.
 */
using UnityEngine;

public class stop : MonoBehaviour {

	public UIPanel panel;
	
	public void OnGameStop(){
		panel.transform.localPosition = new Vector3 (0,0,0);
		Time.timeScale = 0f;
	}

	public void OnGameGo(){
		Time.timeScale = 1f;
		panel.transform.localPosition = new Vector3 (0,-8000,0);
	}
}
