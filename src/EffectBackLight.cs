/*
 * Shows or hides the left and right light objects together; both begin hidden, and TurnOn or
 * TurnOff switch them as a pair.
 */
using UnityEngine;

public class EffectBackLight : MonoBehaviour {
	public GameObject _leftLight;
	public GameObject _rightLight;

	void Start () {
		_leftLight.SetActive(false);
		_rightLight.SetActive(false);
	}

	public void TurnOff(){
		_leftLight.SetActive(false);
		_rightLight.SetActive(false);
	}
	public void TurnOn(){
		_leftLight.SetActive(true);
		_rightLight.SetActive(true);
	}
}
