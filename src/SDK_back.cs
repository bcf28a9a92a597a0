/*
 * OnBack ignores its argument and resumes scaled time by setting Time.timeScale back to 1.
 */
using UnityEngine;

public class SDK_back : MonoBehaviour {
	
	public void OnBack (string str) {
		Time.timeScale = 1;
	}
}
