/*
 * Brings a panel into view by moving it to its parent's origin.
 */
using UnityEngine;

public class PublicPanel : MonoBehaviour {

	public UIPanel panel;
	
	public void OnPanel(){
		panel.transform.localPosition = Vector3.zero;
	}
}
