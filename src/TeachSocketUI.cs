using UnityEngine;

public class TeachSocketUI : MonoBehaviour
{
	public SocketUI _socket;

	private void OnEnable ()
	{
		this._socket.gameObject.GetComponent<UIButton>().enabled=true;
		GameObject.Find ("Button_No2").GetComponent<UIButton> ().enabled=false;
		this._socket.AddSocket (10);
	}
}
