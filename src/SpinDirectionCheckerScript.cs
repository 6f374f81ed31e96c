using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Logs where a collider first touches a boundary.
/// </summary>
public class SpinDirectionCheckerScript : MonoBehaviour {
	public static List<Vector3> boundHitPosList;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnCollisionEnter(Collision other)
	{
		// Only contacts with objects tagged "Bound" are logged, and only the first contact point.
		if (other.gameObject.tag == "Bound") {
			Debug.Log (other.contacts[0].point);
		}
	}
}
