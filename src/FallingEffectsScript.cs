using UnityEngine;

public class FallingEffectsScript : MonoBehaviour {
	public static int bowl1PowerCount,bowl2PowerCount,bowl3PowerCount,bowl4PowerCount;
	public float gravity = 5;
	/// <summary>
	/// Set in Awake, when the component is created (the engine allows no Random call in a field
	/// initializer), so each falling ball gets its own random speed and angle.
	/// </summary>
	public int initialVelocity;
	public float initialAngle;
	public float lowerLimit = -4;
	private Transform _transform;
	private Vector3 _velocity;
	private Vector3 _gravity;


	void Awake () {
		initialVelocity=Random.Range(-3,3);
		initialAngle=Random.Range(-90f,90f);
	}

	void Start () {
		_transform=transform;
		_velocity=new Vector3(initialVelocity * Mathf.Cos(initialAngle *Mathf.Deg2Rad),initialVelocity*Mathf.Sin (initialAngle*Mathf.Deg2Rad),0);		
		_gravity=new Vector3(0,-gravity,0);
		gameObject.AddComponent<Rigidbody>();
		// Moves the ball to layer 12 before physics takes over.
		gameObject.layer=12;
		// An impulse with a random sideways push of -3 to 2 and an upward push of 0 to 3, since
		// the int overload of Random.Range excludes the top value.
		gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-3,3),Random.Range(0,4),0), ForceMode.Impulse);
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		gameObject.GetComponent<Rigidbody>().mass=2;
	}
	
	void Update () {
	}
	/// <summary>
	/// Each bowl's name adds one to its own static power count and removes the ball. The counts are
	/// static, so they are shared by every instance.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.name=="Bowl_1")
		{
			bowl1PowerCount++;
			Destroy(gameObject);
		}
		if(other.gameObject.name=="Bowl_2")
		{
			bowl2PowerCount++;
			Destroy(gameObject);
		}
		if(other.gameObject.name=="Bowl_3")
		{
			bowl3PowerCount++;
			Destroy(gameObject);
		}
		if(other.gameObject.name=="Bowl_4")
		{
			bowl4PowerCount++;
			Destroy(gameObject);
		}
	}
}
