/*
 * Loads the PlayerChallenge2 scene when OnHuaFei is called.
 */
using UnityEngine;

public class HuaFei : MonoBehaviour 
{
	public void OnHuaFei()
	{
		Application.LoadLevel("PlayerChallenge2");
	}



}
