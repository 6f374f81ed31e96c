using UnityEngine;

/// <summary>
/// Attaching this script to a camera fits its viewport rectangle between the topLeft and bottomRight
/// transforms as seen by sourceCamera, and scales its orthographic size to match.
/// This is disabled while topLeft is inactive in the hierarchy.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	
	public Camera sourceCamera;
	public Transform topLeft, bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null)  sourceCamera = Camera.main;
	}

	void LateUpdate () {

		// If either marker is unset, the camera keeps its current rect and enabled state.
		if (topLeft != null && bottomRight != null){

			if(topLeft.gameObject.activeInHierarchy){

			// Get the two corners of the viewport in screen space
			Vector3 corner0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			// Screen y grows upward, so bottomRight gives the bottom edge. On a 1000x800 screen,
			// corners (100,700) and (500,300) give rect (0.1, 0.375, 0.4, 0.5).
			Vector3 corner1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
			
			// Calculate the viewport rectangle based on screen corners
			Rect rect = new Rect(
				corner0.x / Screen.width,
				corner1.y / Screen.height,
				(corner1.x - corner0.x) / Screen.width,
				(corner0.y - corner1.y) / Screen.height);

			// Update the camera's viewport rectangle
			float fullHeight = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			// The orthographic size follows the height fraction: fullSize 1 and height 0.5 give
			// 0.5.
			if (mCam.orthographicSize != fullHeight) mCam.orthographicSize = fullHeight;
			mCam.enabled = true;

			}else{
				mCam.enabled = false;
			}
		}
}
}
