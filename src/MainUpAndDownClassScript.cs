/*
 * Moves this board object smoothly toward followObject each frame with SmoothDamp and snaps to it
 * when the vertical gap is under 0.1. On the first Update after Start, followObject is raised once
 * by the rows beyond 5 in MyScript1.avlblBallRowCount; for example, a count of 8 raises it by 3.
 */
using UnityEngine;

public class MainUpAndDownClassScript : MonoBehaviour {

	public GameObject followObject;
	public float smoothTime = 0.2f;
	private Vector3 velocity = Vector3.zero;
	public static bool isOneTime;
	public GameObject playText;

	// Use this for initialization
	void Start () 
	{
		isOneTime = true;
		Instantiate(playText, new Vector3(0,0,0),Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isOneTime)
		{
			OneTimeGet();
			isOneTime = false;
		}
		transform.position = Vector3.SmoothDamp(transform.position, followObject.transform.position, ref velocity, smoothTime);
		float diff =  followObject.transform.position.y - transform.position.y;
		// SmoothDamp slows down near the target, so the snap ends the approach.
		if(diff>0&&diff<0.1f) {
			transform.position = followObject.transform.position;
		}
		if(diff<0&&diff>-0.1f)
		{
			transform.position = followObject.transform.position;
		}
	}
	
	public void OneTimeGet()
	{
		int y = GetComponent<MyScript1>().avlblBallRowCount;
		if(y>5)
		{
			int difrnceRow = y-5;
			followObject.transform.position=new Vector3(followObject.transform.position.x,followObject.transform.position.y+difrnceRow,followObject.transform.position.z);
		}
	}
}
