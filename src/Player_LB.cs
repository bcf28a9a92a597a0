/*
 * Moves the assigned panel to its parent's origin when OnTLB is called.
 */
using UnityEngine;

public class Player_LB : MonoBehaviour {
	public UIPanel panel;
	public void OnTLB()
	{
		panel.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
	}
}
