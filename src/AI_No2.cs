/*
 * Every ten seconds, after a ten-second delay, triggers the attached EffectNo2 with a one-in-nine
 * chance.
 */
using UnityEngine;

public class AI_No2 : MonoBehaviour {
	
	private EffectNo2 _no2;
	
	void Start(){
		_no2 = GetComponent<EffectNo2>();
		Random.seed = (int)(Time.deltaTime * 2000f);
		InvokeRepeating("StartNo2",10.0f,10.0f);
	}
	
	private void StartNo2(){
		int num = Random.Range(1,10);
		if(num == 3){
			_no2.StartNo2(0.1f);
		}
		
	}
}
