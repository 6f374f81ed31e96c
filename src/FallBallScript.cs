/*
 * Starts a launched-ball fall: BallFallEffect adds a Rigidbody to the given object, steps it once
 * along a projectile path, then disables its collider. The static fields supply the speed, angle
 * and gravity shared by every call.
 */
using UnityEngine;

public class FallBallScript : MonoBehaviour {

	public static float initialVelocity;
	public static float initialAngle;
	public static float gravity = 1500f;
	public static float lowerLimit = -4;
	private static Transform _trans;
	private static Vector3 _velocity;
	private static Vector3 _gravity;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void BallFallEffect(GameObject go)
	{
		go.AddComponent<Rigidbody>();
		_trans=go.transform;
		_velocity=new Vector3(initialVelocity * Mathf.Cos(initialAngle *Mathf.Deg2Rad),initialVelocity*Mathf.Sin (initialAngle*Mathf.Deg2Rad),0);		
		_gravity=new Vector3(0,-gravity,0);
		// One frame's displacement, v·dt + ½·g·dt², with the angle in degrees converted to radians
		// for the velocity.
		_trans.MoveBy((_velocity*Time.deltaTime)+(0.5f*_gravity*Time.deltaTime*Time.deltaTime));
		_velocity+=_gravity*Time.deltaTime;
		go.GetComponent<Collider>().enabled=false;
	}
}
