/*
 * At start, tweens the x scale from 0 to 0.5 over one second while y and z stay at 1.
 */
using UnityEngine;

public class wwweeee : MonoBehaviour {
	public TweenScale _scale;
	// Use this for initialization
	void Start () {
		_scale.from = new Vector3(0,1,1);
		_scale.to = new Vector3(0.5f,1,1);
		_scale.duration = 1.0f;
		_scale.PlayForward();
	}
	void Zhendong(){}
}
