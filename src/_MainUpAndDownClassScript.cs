using UnityEngine;

/// <summary>
/// Eases this object's rotation toward followObject and snaps to it when close.
/// </summary>
public class _MainUpAndDownClassScript : MonoBehaviour {
	

	public GameObject followObject;
	public float speed = 0.01f;
	
	
	public static bool isOneTime = true;
	
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	
	
	
	
	// Update is called once per frame
	void Update ()
	{

		transform.rotation = Quaternion.Slerp (transform.rotation, followObject.transform.rotation, Mathf.SmoothStep (0f, 1f, speed));
		// The shorter way round, so angles either side of 0/360 differ by little.
		float diffRot = Mathf.DeltaAngle (transform.rotation.eulerAngles.z, followObject.transform.rotation.eulerAngles.z);
		// Snap when within 0.1 degree on either side and report the spin done; an exact zero
		// difference never sets the flag.
		if (diffRot > 0.0f && diffRot < 0.1f) {
			  transform.rotation =  followObject.transform.rotation;
				SideBallScript.isMainRotationCompleted = true;
			
		}
		if (diffRot < 0.0f && diffRot > -0.1f) {
			transform.rotation =  followObject.transform.rotation;
				SideBallScript.isMainRotationCompleted = true;

		}	}
}
