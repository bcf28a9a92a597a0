/*
 * Plays the TweenPosition forward or back, then after 0.3 s shows or hides close and zhegai by
 * scale; Invoke calls Open and Close by their names.
 */
using UnityEngine;

public class RenWu : MonoBehaviour {
	public UISprite close;
	public UISprite zhegai;
	public TweenPosition atcion;

	public void OnOpenRenWu()
	{
		atcion.PlayForward ();
		Invoke ("Open",0.3f);
	}

	public void OnClose()
	{
		atcion.PlayReverse ();
		Invoke ("Close", 0.3f);

	}
	void Open(){
		close.transform.localScale = new Vector3(1f,1f,1f);
		zhegai.transform.localScale = new Vector3(1f,1f,1f);	
	}

	void Close(){
		close.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		zhegai.transform.localScale = new Vector3(0.0f,0.0f,0.0f);	
	}
}
