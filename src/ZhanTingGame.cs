/*
 * Pauses and resumes play by showing or hiding mobject and setting timeScale to 0 or 1. BackMain
 * also restarts the music, sets guankaLibao and loads Garage.
 */
using UnityEngine;

public class ZhanTingGame : MonoBehaviour {
	public GameObject mobject;
	void Start () {
	}
	public void SetZt(){
		mobject.SetActive(true);
		Time.timeScale = 0;
	}
	public void SetZtCloce(){

		mobject.SetActive(false);
		Time.timeScale = 1;
	}
	public void BackMain(){
		
		Player.GetInstance()._Music.Play();
		Player.GetInstance().guankaLibao = true;
		Application.LoadLevel("Garage");
		// timeScale is reset here so that Garage does not start frozen after a pause.
		Time.timeScale = 1;
			
	}

}
