/*
 * Every ten seconds, after a ten-second delay, fires the attached LaunchSocket with a one-in-nine
 * chance.
 */
using UnityEngine;

public class AI_Missile : MonoBehaviour {
	
	private LaunchSocket _missile;
	
	void Start(){
		_missile = GetComponent<LaunchSocket>();
		Random.seed = (int)(Time.deltaTime * 2000f);
		InvokeRepeating("Launch",10.0f,10.0f);
	}
	
	private void Launch(){
		int num = Random.Range(1,10);
		if(num == 3){
			_missile.Launch();
		}
		
	}
}
