/*
 * Each frame casts a ray along this object's local up and draws a line from it to the hit point,
 * adding a third point along the reflection when the hit object is named Cube 1; a miss leaves the
 * previous line unchanged.
 */
using UnityEngine;

public class testLaserScript: MonoBehaviour {

	private LineRenderer lineRenderer;	
	// Use this for initialization
	void Awake () 
	{
		lineRenderer=GetComponent<LineRenderer>();
		lineRenderer.SetWidth(2,2);
		lineRenderer.SetVertexCount(20);
	}


	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	

		Laser();

	}

	void Laser(){
		RaycastHit hit;
		Vector3 rayDirection=transform.TransformDirection(Vector3.up);
		if(Physics.Raycast(transform.position, rayDirection,out hit, Mathf.Infinity))
		{
			lineRenderer.enabled=true;
			lineRenderer.SetVertexCount(2);
			lineRenderer.SetPosition(0, transform.position);
			lineRenderer.SetPosition(1, hit.point);
			if(hit.collider.gameObject.name=="Cube 1")
			{
				Vector3 reflectVector=Vector3.Reflect(hit.point-transform.position, hit.normal);
				lineRenderer.SetVertexCount(3);
				lineRenderer.SetPosition(2,hit.point+reflectVector);
			}

		}
	}



}
