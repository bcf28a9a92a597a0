/*
 * Isshow stores its string on Player as received. IsChouJiang turns exactly "true" into true and
 * every other value, null included, into false.
 */
using UnityEngine;

public class ZS_Show : MonoBehaviour {

	public void Isshow (string str) {
		Player player = Player.GetInstance ();
		player.isshow = str;
	}
	public void IsChouJiang(string str)
	{
		if(str == "true")
			Player.GetInstance().Sdk_ChouJiang = true;
		else
			Player.GetInstance().Sdk_ChouJiang = false;
	}
}
