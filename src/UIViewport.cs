using UnityEngine;

/// <summary>
/// Sets the camera's rect and orthographic size based on the viewport position of two points in world space.
/// Usage: Attach to a camera. You can optionally set the source point of cameras instead of using Camera.main.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour 
{
	// Source camera used to get the position in viewport space of topLeft and bottomRight
	public Camera sourceCamera;
 
	// Top-left of the camera's screen space in world space
	public Transform topLeft;
 
	// Bottom-right of the camera's screen space in world space
	public Transform bottomRight;
 
	// This camera's orthographic size when it's at 100% height
	public float fullSize = 1f;
	
	// Cached camera component (this one).
	Camera mCam;
	
	/// <summary>
	/// Set the camera we will be using.
	/// </summary>
	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}
	
	/// <summary>
	/// Update the rectangle and orthographic size every frame.
	/// </summary>
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
 
			var r = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
 
			var size = fullSize * r.height;

			if (r != mCam.rect) mCam.rect = r;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
