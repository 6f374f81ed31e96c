/*
 * Each frame, draws a line from this object along its local up axis to the first collider hit.
 * When the hit object is named Cube 1, a third point adds a bounce.
 */
using UnityEngine;

public class __testLaserScript : MonoBehaviour {
	LineRenderer lineRenderer;

	void Awake(){
		lineRenderer = GetComponent<LineRenderer> ();
		lineRenderer.SetWidth (2f, 2f);
		lineRenderer.SetVertexCount (20);
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Laser ();
	}

	void Laser(){
		RaycastHit hitInfo;
		Vector3 forwardDir = transform.TransformDirection (Vector3.up);
		if(Physics.Raycast(transform.position,forwardDir,out hitInfo,Mathf.Infinity)){
			lineRenderer.enabled=true;
			lineRenderer.SetVertexCount (2);
			lineRenderer.SetPosition (0,transform.position);
			lineRenderer.SetPosition (1, hitInfo.point);
			if(hitInfo.collider.gameObject.name=="Cube 1"){
				// Reflect keeps the length of the incoming segment, so the bounce leg is as long
				// as the first leg.
				Vector3 reflected =Vector3.Reflect(hitInfo.point-transform.position,hitInfo.normal);
				lineRenderer.SetVertexCount (3);
				lineRenderer.SetPosition(2,hitInfo.point+reflected);
			}

		}
	}
}
