/*
 * Places the left and right panels near the screen edges once at start, using the camera's visible
 * world width.
 */
using UnityEngine;

public class Front_Panel_Script : MonoBehaviour {

	public GameObject leftPanel;
	public GameObject rightPanel;

	void Start () 
	{
		Resize ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void Resize()
	{
		float CamHeight = Camera.main.orthographicSize * 2;
		// World width from height and aspect: orthographicSize 5 on 1920×1080 gives height 10 and
		// width about 17.78, so the panels go to x ≈ -7.89 and 6.89.
		float CamWidth =  CamHeight / Screen.height * Screen.width;

		leftPanel.transform.position = new Vector3( -( CamWidth - 2)/2, leftPanel.transform.position.y, leftPanel.transform.position.z);
		rightPanel.transform.position = new Vector3((CamWidth - 4)/2, rightPanel.transform.position.y, rightPanel.transform.position.z);
	}
}
