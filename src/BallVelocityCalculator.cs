/*
 * Empty MonoBehaviour: its constructor, Start and Update do nothing.
 */
using UnityEngine;

public class BallVelocityCalculator : MonoBehaviour {
	public BallVelocityCalculator()
	{
	}
	void Start () {
		
	}
	void Update () {

		
	}

}
