/*
 * Forces the renderer's shared material to the renderQueue value, in both edit and play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ControlParticle : MonoBehaviour 
{
	public int  renderQueue = 30000;
	public bool runOnlyOnce = false;
	
	void Start() 
	{
		Update();
	}
	
	void Update () 
	{
		if (GetComponent<Renderer>())
			if (GetComponent<Renderer>().sharedMaterial) 
				GetComponent<Renderer>().sharedMaterial.renderQueue = renderQueue;
		
		// Only play mode stops it; in the editor it keeps reapplying.
		if (runOnlyOnce && Application.isPlaying)
			enabled = false;
	}
}
