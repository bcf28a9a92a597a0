/*
 * Fades a speed-line object in and out through the alpha of its material's _TintColor. Callers
 * feed speeds to ShowFastEffect each time, which sets a target alpha, and Update moves the actual
 * alpha toward it every frame. StopFastEffect starts the fade-out, after which the object turns
 * itself off.
 */
using UnityEngine;

public class EffectCarSpeedLine : MonoBehaviour {
	public GameObject _speedLine;

	private bool _isPlay = false;
	private float m_CurrentAlpha = 0;
 
	/// <summary>
	/// Alpha starts at zero so the lines are invisible until speed crosses the threshold.
	/// </summary>
	void Start () {
		Material lineMaterial = _speedLine.GetComponent<Renderer>().material;
		lineMaterial.SetColor("_TintColor", new Color(lineMaterial.GetColor("_TintColor").r, 
		 										lineMaterial.GetColor("_TintColor").g, 
		 										lineMaterial.GetColor("_TintColor").b, 0));
	}

	/// <summary>
	/// Once speed exceeds showSpeed_, playing stays on until StopFastEffect, even if speed drops
	/// again.
	/// </summary>
	public void ShowFastEffect( float currentSpeed_ , float showSpeed_ , float maxSpeed_ )
	{      
		if(_speedLine != null && !_speedLine.activeSelf){
			_speedLine.gameObject.SetActive( true );
		}
		if(!_isPlay && currentSpeed_>showSpeed_){
			_isPlay = true;
		}
    
		if(_isPlay){
			// Target alpha is the excess speed over maxSpeed_, kept between 0 and 0.5: current
			// 150, show 100 and max 200 give 0.25. Speeds below the threshold give 0.
			m_CurrentAlpha = Mathf.Clamp((currentSpeed_ - showSpeed_ )/ maxSpeed_,0,0.5f);
		}
	}

	public void StopFastEffect(){
		_isPlay = false;
	}

	void Update(){
		if(_speedLine == null){
			return;
		}
		if(!_speedLine.activeSelf){
			return;
		}
		// Fades in at 5 alpha per second; since the clamp's upper bound is the target, a lower
		// target drops alpha to it at once.
		if(_isPlay){
			Material lineMaterial = _speedLine.GetComponent<Renderer>().material;
			lineMaterial.SetColor("_TintColor", new Color(lineMaterial.GetColor("_TintColor").r, 
	 										lineMaterial.GetColor("_TintColor").g, 
	 										lineMaterial.GetColor("_TintColor").b, Mathf.Clamp(lineMaterial.GetColor("_TintColor").a + Time.deltaTime*5,0,m_CurrentAlpha)));
		}else{
			Material lineMaterial = _speedLine.GetComponent<Renderer>().material;
			lineMaterial.SetColor("_TintColor", new Color(lineMaterial.GetColor("_TintColor").r, 
	 										lineMaterial.GetColor("_TintColor").g, 
	 										lineMaterial.GetColor("_TintColor").b, Mathf.Clamp(lineMaterial.GetColor("_TintColor").a - Time.deltaTime*5,0,1)));
	
			// Below 0.01 the object is switched off, so Update returns early until ShowFastEffect
			// activates it again.
			if(lineMaterial.GetColor("_TintColor").a <=0.01f){
				_speedLine.SetActive(false);
			}
		}
	}
}
