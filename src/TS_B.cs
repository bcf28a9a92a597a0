/*
 * OnLOL hides the sprite by collapsing its scale to zero on every axis.
 */
using UnityEngine;

public class TS_B : MonoBehaviour {

	public UISprite spr;

	public void OnLOL(){
		spr.transform.localScale = new Vector3 (0,0,0);
	}
}
