/*
 * Gives a ball a Rigidbody, turns off its collider, and passes one frame of motion, computed from
 * static launch settings, to MoveBy.
 */
using UnityEngine;

public class _FallBallScript : MonoBehaviour {

	public static float gravity = 1500.0f;
	public static float initialVelocity = 0.0f;
	public static float initialAngle = 0.0f;
	public static float lowerLimit = -4.00f;
	private static Transform _trans;
	private static Vector3 _velocity;
	private static Vector3 _gravity;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	/// <summary>
	/// This function is used to Implement BallFall behavior on selected gameObject  
	/// </summary>
	public static void BallFallEffect(GameObject go)
	{
		go.AddComponent<Rigidbody>();
		_trans	=	go.transform;
		_velocity	=	new Vector3(initialVelocity * Mathf.Cos( initialAngle * Mathf.Deg2Rad),
			                        initialVelocity * Mathf.Sin( initialAngle * Mathf.Deg2Rad),
			                        0);
		_gravity	=	new Vector3(0,-gravity, 0);
		// With the default speed of 0 and a 0.02 s frame, the offset is 0.5 × 1500 × 0.0004 = 0.3
		// units downward.
		_trans.MoveBy (_velocity * Time.deltaTime + 0.5f * _gravity * Time.deltaTime * Time.deltaTime);
		_velocity += _gravity * Time.deltaTime;												
		go.GetComponent<Collider>().enabled = false;
	}
}
