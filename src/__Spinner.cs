using UnityEngine;

public class __Spinner : MonoBehaviour {
	
	public float desiredAngle;
	private bool isSpinCompleted;
	public float value;
	public float speed=.01f;
	private float startAngle;
	
	// Use this for initialization
	void Start () 
	{
		isSpinCompleted=true;
		startAngle=transform.rotation.eulerAngles.z;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isSpinCompleted)
		{
			
			spinningMethod(__launcherScript.angleOnCollision);
			
			print("value::::"+value);

			// Once the z angle comes within 0.1 of the target, it snaps to it and this component
			// removes itself.
			if(transform.rotation.eulerAngles.z>(desiredAngle-.1f))
			{
				transform.rotation=Quaternion.Euler(0,0,desiredAngle);
				isSpinCompleted=false;
				
				Destroy(GetComponent<__Spinner>());
				
				
				Debug.Log("53346757----"+desiredAngle);
			}
			
		}
		
	}

	public void spinningMethod(float angle)
	{
		// The target is measured from the rotation at the start, so it stays put while the spin
		// runs.
		desiredAngle=90-angle+startAngle;
		Debug.Log(desiredAngle);
		
		
		transform.rotation=Quaternion.Lerp(transform.rotation,
		                                   Quaternion.Euler(0,0,desiredAngle),
		                                   Time.deltaTime*speed);
	
		value=desiredAngle-0.1f;
	}
}
