using UnityEngine;
using System.Collections.Generic;

public class __SpinDirectionCheckerScript : MonoBehaviour {

	public static List<Vector3> boundHitPosList;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only hits on objects tagged "Bound" are logged, with the first contact point.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Bound")
		{
			Debug.Log(other.contacts[0].point);	
		}
	}
	
}
