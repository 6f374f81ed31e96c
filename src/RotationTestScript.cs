/*
 * Spins the object a single full turn around Z at 190 degrees per second, then stops.
 */
using UnityEngine;

public class RotationTestScript : MonoBehaviour {

	
	private float rotationleft=360.0f;
	private float rotationspeed=190.0f;
	
	// Update is called once per frame
	void Update () {
		float rotation=rotationspeed * Time.deltaTime;
		if ( rotationleft > rotation )
		{
			rotationleft -= rotation;
		}
		else
		{
			// Clamping the last step to the remaining angle makes the total exactly 360 degrees.
			rotation = rotationleft;
			rotationleft = 0.0f;
		}
		transform.Rotate( 0.0f, 0.0f, rotation );
	}
}
