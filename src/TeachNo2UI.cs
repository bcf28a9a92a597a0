/*
 * On enable, disables the Button_Socket button and grants 10 to _no2.
 */
using UnityEngine;

public class TeachNo2UI : MonoBehaviour
{
	public No2UI _no2;

	private void OnEnable ()
	{
		GameObject.Find ("Button_Socket").GetComponent<UIButton> ().enabled=false;
		_no2.AddNo2 (10);
	}
}
