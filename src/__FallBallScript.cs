/*
 * Starts a fall on a ball: adds a Rigidbody, nudges it one frame along a projectile path and turns
 * off its collider. All state is static and shared by every call.
 */
using UnityEngine;

public class __FallBallScript : MonoBehaviour {

	public static float gravity = 1500f;
	public static float initialVelocity;
	public static float initialAngle;
	public static float lowerLimit=-4f;

	private static Transform __trans;
	private static Vector3 __velocity;
	private static Vector3 __gravity;
	// Use this for initialization
	void Start () {
		 
	}
	
	// Update is called once per frame
	void Update () {
	}

	public static void _BallFallEffect(GameObject go)
	{
		
		go.AddComponent<Rigidbody>();
		__trans=go.transform;
		// The launch velocity comes from initialVelocity and the angle in degrees. If
		// initialVelocity is 0, only gravity moves the ball.
		__velocity = new Vector3(initialVelocity * Mathf.Cos(initialAngle * Mathf.Deg2Rad), initialVelocity * Mathf.Sin(initialAngle * Mathf.Deg2Rad), 0);
		__gravity = new Vector3(0f, -gravity, 0);
		// One-frame projectile displacement. For example, with no launch velocity and a deltaTime
		// of 0.02, it moves 0.5 × 1500 × 0.0004 = 0.3 units down.
		__trans.MoveBy(__velocity * Time.deltaTime + .5f * __gravity * Time.deltaTime * Time.deltaTime);
		__velocity += __gravity * Time.deltaTime;

		// Turning off the collider lets the ball drop through the board instead of resting on it.
		go.GetComponent<Collider>().enabled = false;
		
	}



}
