/*
 * Every five seconds, after a ten-second delay, fires the attached LaunchSocket with a one-in-four
 * chance.
 */
using UnityEngine;

public class PlayerAI_Missile : MonoBehaviour {
	
	private LaunchSocket _missile;
	
	void Start(){
		_missile = GetComponent<LaunchSocket>();
		Random.seed = (int)(Time.deltaTime * 1500f);
		InvokeRepeating("Launch",10f,5.0f);
	}
	
	private void Launch(){
		int num = Random.Range(1,5);
		if(num == 3){
			_missile.Launch();
		}
		
	}
}
