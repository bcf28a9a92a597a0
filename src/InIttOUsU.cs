/*
 * Shows Gobject at start only when ts_kongzhi is exactly "true"; any other value hides it.
 */
using UnityEngine;

public class InIttOUsU : MonoBehaviour {
	public GameObject Gobject;
	void Start () {
		Player _player = Player.GetInstance ();
		if (_player.ts_kongzhi == "true") {
			Gobject.SetActive (true);		
		} else {
			Gobject.SetActive(false);
		}
	}
}
