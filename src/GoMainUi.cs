/*
 * Button handler that loads the Garage scene when it is invoked.
 */
using UnityEngine;

public class GoMainUi : MonoBehaviour {

	
	public void GoMainUI(){
		Application.LoadLevel ("Garage");
	
	}
}
