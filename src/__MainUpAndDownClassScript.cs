/*
 * Eases this object's rotation toward followObject's each frame and snaps to it once the z gap is
 * under 0.1 degrees; Start spawns one playText at the origin.
 */
using UnityEngine;

public class __MainUpAndDownClassScript : MonoBehaviour {

	public static bool isOneTime = true;
	public GameObject followObject;
	public GameObject playText;

	public float speed = 0.01f;
	private Vector3 velocity = Vector3.zero;

	void Start()
	{
		Instantiate(playText, new Vector3(0,0,0), Quaternion.identity);
	}

	void Update () {

		// SmoothStep of the fixed speed 0.01 yields about 0.0003 of the remaining gap per frame,
		// so the gap only shrinks and relies on the snap below.
		transform.rotation = Quaternion.Slerp (transform.rotation, followObject.transform.rotation, Mathf.SmoothStep(0.0f, 1.0f, speed));

		// Only z is compared, brought into -180..180 degrees, so tilts across 0 snap as well.
		var diffRot = Mathf.DeltaAngle(transform.rotation.eulerAngles.z,followObject.transform.rotation.eulerAngles.z);

		if (diffRot > 0) 
		{
			if (diffRot < 0.1f) 
			{
				transform.rotation = followObject.transform.rotation;
			}
		}
		if (diffRot < 0) 
		{
			if (diffRot > -0.1f) 
			{
				transform.rotation = followObject.transform.rotation;
			}
		}
	}
}
