/*
 * Tweens the finger 100 right and 100 down, then pauses with timeScale 0.
 */
using UnityEngine;

public class TeachFinger : MonoBehaviour 
{
	private TweenPosition _tp;

	void Start () 
	{
		// Invoke counts scaled time, so without this StartTweenPos could never run.
		Time.timeScale = 1;
		Invoke("StartTweenPos",0.2f);

	}

	void StartTweenPos()
	{


		_tp = GetComponent<TweenPosition>();
		_tp.from = transform.localPosition;
		_tp.to = new Vector3(_tp.from.x + 100,_tp.from.y - 100,_tp.from.z);
		_tp.enabled = true;
		Time.timeScale = 0;



	}
}
