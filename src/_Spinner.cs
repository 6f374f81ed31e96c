using UnityEngine;

public class _Spinner : MonoBehaviour {

	private bool isSpinCompleted;

	public float desiredAngle;

	public float value;

	public float speed = 0.01f;

	private float startAngle;
	
	// Use this for initialization
	void Start () {

		isSpinCompleted = true;
		startAngle = transform.rotation.eulerAngles.z;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (isSpinCompleted) {

			spinningMethod (_launcherScript.angleOnCollision);

			print("value::::"+ value);

			// Once past the target minus 0.1 the angle is snapped and the component removes
			// itself.
			if(transform.rotation.eulerAngles.z > desiredAngle - 0.1f ){

			transform.rotation = Quaternion.Euler(0f,0f,desiredAngle);



				isSpinCompleted = false;

				Destroy (GetComponent<_Spinner>());

				Debug.Log("53346757----"+ desiredAngle);

			}

		}
	
	}



	/// <summary>
	/// Target is 90 minus the collision angle plus the z at Start, so it holds still while the
	/// rotation eases toward it.
	/// </summary>
	public void spinningMethod(float angle){


		desiredAngle = 90f - angle + startAngle;

		Debug.Log (desiredAngle);
		
		transform.rotation = Quaternion.Lerp( transform.rotation, Quaternion.Euler(new Vector3(0,0,desiredAngle)), Time.deltaTime * speed);

		value = desiredAngle-0.1f;

		
	}
}
