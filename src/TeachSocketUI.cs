/*
 * On enable, enables the socket's button, disables Button_No2 and adds 10 missiles to _socket.
 */
using UnityEngine;

public class TeachSocketUI : MonoBehaviour
{
	public SocketUI _socket;

	private void OnEnable ()
	{
		_socket.gameObject.GetComponent<UIButton>().enabled=true;
		GameObject.Find ("Button_No2").GetComponent<UIButton> ().enabled=false;
		_socket.AddSocket (10);
	}
}
