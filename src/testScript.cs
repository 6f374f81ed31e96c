/*
 * Holds test code: Update prints Lerp(walkSpeed, runSpeed, speed), 7.5 with the defaults, and on a
 * click on this collider appends 1 or 2 to intlist by object name. drawLaser traces a bouncing aim
 * line from startPoint along the local up axis.
 */
using UnityEngine;
using System.Collections.Generic;

public class testScript : MonoBehaviour {

	private RaycastHit hit;
	private LineRenderer lineRenderer;
	private float newAngle;

	public List<int> intlist=new List<int>();

	public float angle;

	public float extraLength=4;
	public float walkSpeed=5;
	public float runSpeed=10;
	public float speed=0.5f;

	// Use this for initialization
	void Start () {

		lineRenderer=gameObject.GetComponent<LineRenderer>();
		lineRenderer.SetWidth(0.2f,0.2f);
	}


	// Update is called once per frame
	void Update () {
	

		float lerpValue=Mathf.Lerp(walkSpeed,runSpeed,speed);
		print("Inverselerp value == "+lerpValue);

	      if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(GetComponent<Collider>().Raycast (ray, out hit, 1000)) 
			{
				
				if(name=="Cube 1")
				{
					intlist.Add(1);
				}
				if(name=="Cube")
				{
					intlist.Add(2);
				}
			}
		}


	}

	public void drawLaser(Vector3 startPoint,int n)
	{
		// 1 << 8 is 256; inverting it lets the raycast hit every layer except layer 8.
		int mask=1<<8;
		mask=~mask;

		Vector3 rayDirection=transform.TransformDirection(Vector3.up);
		lineRenderer.SetPosition(0,startPoint);

			for(int i=1;i<n;i++)
			{
				if( Physics.Raycast(startPoint,rayDirection,out hit, 1000,mask))
				{
				float angle1=gameObject.GetComponent<launcherScript>().angle;
				// For near-vertical aim (over 65 and under 114 degrees) only a straight
				// two-point line is drawn.
				if(angle1>65 && angle1 <114)
				{
					lineRenderer.SetVertexCount(2);
					lineRenderer.SetPosition(1,hit.point);
						
				}
				else {								
					lineRenderer.SetVertexCount(n);
					lineRenderer.SetPosition(i,hit.point);
					Vector3 direction=Vector3.Reflect((hit.point-startPoint).normalized,hit.normal);
					// Adding 0.7 to y tilts each bounce upward, so a reflected (-0.6, 0.8, 0)
					// becomes (-0.6, 1.5, 0), before the hit point becomes the next ray's start.
					rayDirection=new Vector3(direction.x,direction.y+.7f,direction.z);
					startPoint=hit.point;
				}


				}
			}		
	}

}
