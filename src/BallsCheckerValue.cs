/*
 * Sets upTouchInt to 1 when this ball reaches the top, either by sitting at local y of exactly 6
 * or by colliding with a TopBar. It also adds a Rigidbody to any layer-12 object that lacks one.
 */
using UnityEngine;

public class BallsCheckerValue : MonoBehaviour {

	public int upTouchInt;
	private bool isOneTime;
	public BallsCheckerValue () {
	}
	void Awake()
	{
		upTouchInt = 0;
	}
	// Use this for initialization
	void Start () {
		isOneTime = true;
	}
	
	// Update is called once per frame
	void Update () {

		// Float equality matches only an exact 6, and isOneTime limits this branch and its log to
		// the first match.
		if (this.gameObject.transform.localPosition.y == 6 && isOneTime)
		{
			isOneTime = false;
			upTouchInt = 1;
			print (this.gameObject + "pos== " + this.gameObject.transform.localPosition);
		}
		// Checking for an existing Rigidbody each frame means at most one is added.
		if(this.gameObject.layer == 12 && this.GetComponent<Rigidbody>()==null)
		{
			this.gameObject.AddComponent<Rigidbody>();
		}
		
	}

	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "TopBar(Clone)"|| collision.gameObject.name =="TopBar")
		{
			Debug.Log("________ " + collision.gameObject.name + "  collided with up  " + this.gameObject.name);
			upTouchInt = 1;
		}
		
	}
}
