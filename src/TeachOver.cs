/*
 * On enable, disables the assigned _no2 and _socket buttons, so both must be set.
 */
using UnityEngine;

public class TeachOver : MonoBehaviour
{
	public UIButton _no2;
	public UIButton _socket;

	void OnEnable () 
	{
		_no2.enabled = false;
		_socket.enabled = false;
	}
	
}
