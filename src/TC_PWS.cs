/*
 * OnOpen shows the panel by moving it to the origin, and OnClose parks it at y 2000.
 */
using UnityEngine;

public class TC_PWS : MonoBehaviour {

	public UIPanel panel;

	public void OnOpen () {
		panel.transform.localPosition = new Vector3 (0, 0, 0);
	}

	public void OnClose () {
		panel.transform.localPosition = new Vector3 (0, 2000, 0);
	}
}
