/*
 * Mode intro popup: each OnTanChu button moves the panel to the origin and picks that mode's intro
 * sprite.
 */
using UnityEngine;

public class MoshiJieshao : MonoBehaviour {
	public UIPanel panel;
	public UISprite sprite;
	
	public void OnTanChu1(){panel.transform.localPosition = new Vector3(0f,0f,0f);sprite.spriteName = "jieshao_xingji";}
	public void OnTanChu2(){panel.transform.localPosition = new Vector3(0f,0f,0f);sprite.spriteName = "jieshao_pipei";}
	public void OnTanChu3(){panel.transform.localPosition = new Vector3(0f,0f,0f);sprite.spriteName = "jieshao_tanti";}
	public void OnTanChu4(){panel.transform.localPosition = new Vector3(0f,0f,0f);sprite.spriteName = "jieshao_chedui";}
	
	/// <summary>
	/// Closing parks the panel at y 2000 and resets the sprite to the one OnTanChu4 uses.
	/// </summary>
	public void OnGuanBiTanChu(){panel.transform.localPosition = new Vector3(0f,2000,0f);sprite.spriteName = "jieshao_chedui";}
	
	
	
	
	
}
