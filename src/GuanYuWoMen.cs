/*
 * Shows the sprite by moving it to the origin; OnClose moves it 2000 units down.
 */
using UnityEngine;

public class GuanYuWoMen : MonoBehaviour 
{
	public UISprite sprite;
	public void OnGuanYuWoMen()
	{
		sprite.transform.localPosition = new Vector3(0,0,0);
	}

	public void OnClose()
	{
		sprite.transform.localPosition = new Vector3(0,-2000,0);
	}
}
