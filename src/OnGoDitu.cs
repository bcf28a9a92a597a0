/*
 * Loads the Xuanzhemoshi scene whenever OnGoDituScene is invoked.
 */
using UnityEngine;

public class OnGoDitu : MonoBehaviour {

	public void  OnGoDituScene()
	{
			if (Screen.width >= 1920)
			{
				Application.LoadLevel ("Xuanzhemoshi");
			}
			else
			{
				Application.LoadLevel ("Xuanzhemoshi");
			}
	}
	

}
