/*
 * Pushes its rigidbody upward with an impulse of 10 at start and 5 on every left click, and tracks
 * whether a second click lands within delay seconds of the first, which clears the one-click
 * state.
 */
using UnityEngine;

public class Double_Click : MonoBehaviour
{
	bool one_click = false;
	float timer_for_double_click;
	bool no_double_click = true;
	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 10, 0), ForceMode.Impulse);
	}

	float delay = 0.2f;     // Time
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (!one_click) {
				gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 5, 0), ForceMode.Impulse);
				one_click = true;
				timer_for_double_click = Time.time;
			} else {
				one_click = false;
				gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 5, 0), ForceMode.Impulse);
				no_double_click = false;
			}
		}
		// A first click expires once delay passes without a second; with a click at 3.0 s, a frame
		// at 3.25 s resets one_click.
		if (one_click && Time.time - timer_for_double_click > delay) {
			
			one_click = false;
		}
		Debug.Log ("Time.DeltaTime :" + Time.deltaTime);
		print ("Time.Time :" + Time.time);
		Debug.Log (Random.Range (0, 1));
	}
}
