/*
 * Scales the object from zero to full size over a few frames whenever the static isSlideUp flag is
 * raised. Launcher mouse-up input stays off until the growth ends, and then the up-and-down script
 * is enabled.
 */
using UnityEngine;

public class _SlideScript : MonoBehaviour {

	public static bool isSlideUp;
	private bool isLerp;
	private bool isCompletedLerp;
	private float speed;
	public float fraction = 0.5f;
	private bool isSpeedCalculated;

	// Use this for initialization
	void Start () {

		// Start raises the flag so the growth plays on load, and SetAllAgain in _btnScript raises
		// it again to replay it.
		isSlideUp = true;
		GetComponent<_MainUpAndDownClassScript> ().enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (isSlideUp) {
						_launcherScript.isMouseUpEnabled = false;
						gameObject.transform.localScale = Vector3.zero;
						speed = 0;
						isSlideUp = false;
						isLerp = true;
						isCompletedLerp = true;
						isSpeedCalculated = true;
						
				}
				
				if (isSpeedCalculated) {
						// With fraction 0.5, speed is 0.5 on the reset frame and 1 on the next, so
						// full scale arrives one frame after the reset.
						speed = speed + fraction;
						if (speed >= 1) {
								isSpeedCalculated = false;
								speed = 1;
						}
				}
				
				
				if (isLerp) {
						gameObject.transform.localScale = Vector3.Lerp (Vector3.zero, Vector3.one, speed);
				}
				// The 0.99 test, with the snap to exactly one, ends the animation even when the
				// lerp stops just short of full size.
				if (transform.localScale.x > 0.99 && isCompletedLerp) {
						transform.localScale = Vector3.one;
						_launcherScript.isMouseUpEnabled = true;
						isLerp = false;
						isCompletedLerp = false;
						GetComponent<_MainUpAndDownClassScript> ().enabled = true;
				}
	}
}
