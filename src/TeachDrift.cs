/*
 * On enable, turns off the buttons named Button_Socket and Button_No2; Find needs both to be
 * active.
 */
using UnityEngine;
public class TeachDrift : MonoBehaviour
{

	void OnEnable () 
	{

		GameObject.Find("Button_Socket").GetComponent<UIButton>().enabled = false;
		GameObject.Find("Button_No2").GetComponent<UIButton>().enabled = false;
	
	}

}
