/*
 * Makes a dropped object tumble under physics into the bowls. It gets a Rigidbody on layer 12, a
 * random sideways and upward impulse, gravity and a mass of 2. When it hits a bowl by name, it
 * raises that bowl's static power counter and destroys itself.
 */
using UnityEngine;

public class __FallingEffectsScript : MonoBehaviour {

	public float gravity = 5;
	public int initialVelocity;
	public float initialAngle;
	public float lowerLimit=-14f;
	private Transform _transform;
	private Vector3 _velocity;
	private Vector3 _gravity;
	
	public static int __bowl1PowerCount;
	public static int __bowl2PowerCount;
	public static int __bowl3PowerCount;
	public static int __bowl4PowerCount;
	
	// The engine forbids Random in a constructor, so the random start values are drawn here.
	void Awake () {
		// The int overload excludes the upper bound, so velocity is -3 to 2.
		initialVelocity = Random.Range(-3,3);
		initialAngle = Random.Range(-90f,90f);
	}

	// Use this for initialization
	void Start () {
		_transform = transform;
		_velocity = new Vector3(initialVelocity * Mathf.Cos(initialAngle * Mathf.Deg2Rad), initialVelocity * Mathf.Sin(initialAngle * Mathf.Deg2Rad), 0);
		_gravity = new Vector3(0, -gravity, 0);
	
		// A Rigidbody is added only if one is missing, so an object that already has one is not
		// given two.
		if(! gameObject.GetComponent<Rigidbody>())
		{
			gameObject.AddComponent<Rigidbody>();
		}
		gameObject.layer = 12;
		// The impulse x runs from -3 to 2 and y from 0 to 3, so the object never starts with a
		// downward push.
		gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-3,3),Random.Range(0,4),0),ForceMode.Impulse);
		
		gameObject.GetComponent<Rigidbody>().useGravity =true;
		gameObject.GetComponent<Rigidbody>().mass = 2f ;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision other)
	{
		// Each bowl match destroys this object, so at most one counter rises per object in
		// practice.
		if(other.gameObject.name == "Bowl_1")
		{
			__bowl1PowerCount ++;
			Destroy(gameObject);
		}
		if(other.gameObject.name == "Bowl_2")
		{
			__bowl2PowerCount ++;
			Destroy(gameObject);

		}
		if(other.gameObject.name == "Bowl_3")
		{
			__bowl3PowerCount ++;
			Destroy(gameObject);
			
		}
		if(other.gameObject.name == "Bowl_4")
		{
			__bowl4PowerCount ++;
			Destroy(gameObject);
		
		}
	}
}
