using UnityEngine;

/// <summary>
/// A ball cut loose from the grid. It is thrown with a random impulse and is counted and destroyed when it hits
/// a bowl.
/// </summary>
public class _FallingEffectsScript : MonoBehaviour {

	#region All Private or Public variables

	public static int _bowl1PowerCount;
	public static int _bowl2PowerCount;
	public static int _bowl3PowerCount;
	public static int _bowl4PowerCount;

	#endregion

	// Use this for initialization
	void Start ()
	{
		// Only added when missing, because the lines below read the Rigidbody.
		if(!this.gameObject.GetComponent<Rigidbody>())
		{
			this.gameObject.AddComponent<Rigidbody>();
		}

		this.gameObject.layer = 12;
		// Int Random.Range gives x from -3 to 2 and y from 0 to 3.
		this.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-3,3), Random.Range(0,4), 0), ForceMode.Impulse);
		this.gameObject.GetComponent<Rigidbody>().useGravity = true;
		this.gameObject.GetComponent<Rigidbody>().mass = 2.0f;
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void OnCollisionEnter (Collision other)
	{
	

			// Bowl names differ, so at most one branch runs. Destroy takes effect at the end of
			// the frame.
			if(other.gameObject.name == "Bowl_1")
			{
				_bowl1PowerCount ++;
				Destroy(this.gameObject);
			}

			if(other.gameObject.name == "Bowl_2")
			{
				_bowl2PowerCount++;
				Destroy(this.gameObject);
				
			}
			
			if(other.gameObject.name == "Bowl_3")
			{
				_bowl3PowerCount ++;
				Destroy(this.gameObject);
				
			}

			if(other.gameObject.name == "Bowl_4")
			{
			_bowl4PowerCount ++;			
			Destroy(this.gameObject);			
			}
	}
}
