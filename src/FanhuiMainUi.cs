/*
 * Button callback that loads the Garage scene in place of the current one.
 */
using UnityEngine;

public class FanhuiMainUi : MonoBehaviour {

	public void OnCloseScene()
	{
		Application.LoadLevel("Garage");
	}
}
