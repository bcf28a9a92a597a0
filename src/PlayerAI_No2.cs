/*
 * Every five seconds, after a ten-second delay, triggers the attached EffectNo2 with a one-in-four
 * chance.
 */
using UnityEngine;

public class PlayerAI_No2 : MonoBehaviour {
	
	private EffectNo2 _no2;
	
	void Start(){
		_no2 = GetComponent<EffectNo2>();
		Random.seed = (int)(Time.deltaTime * 1600f);
		InvokeRepeating("StartNo2",10f,5.0f);
	}
	
	private void StartNo2(){
		int num = Random.Range(1,5);
		if(num == 3){
			_no2.StartNo2(0.1f);
		}
		
	}
}
