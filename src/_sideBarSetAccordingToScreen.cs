/*
 * Pins side, top and lower panels to the screen edges once at start. The top-right screen corner
 * becomes a world point wp; left panels move to x = -wp.x, right panels to x = wp.x, the top panel
 * to y = wp.y and the two lower panels 15.5 units below it, with other coordinates kept.
 */
using UnityEngine;

public class _sideBarSetAccordingToScreen : MonoBehaviour
{
	public GameObject leftPanel;//ParentLeftpanel
	public GameObject leftSidePane;//ChildLeftpanel
	public GameObject rightPanel;//ParentRightpanel
	public GameObject rightSidePanel;//ChildRightpanel
	public GameObject topPanel;
	public GameObject bottomPanel;
	public GameObject downPanel;
	// Use this for initialization
	void Start ()
	{
		// The left edge mirrors the right as -wp.x, which matches the screen only while the camera
		// sits at x 0; with wp.x 8.9 the left panels go to -8.9.
		Vector3 pos = new Vector3 (Screen.width, Screen.height, 0);
		Vector3 wp = Camera.main.ScreenToWorldPoint (pos);
		
		leftPanel.transform.position = new Vector3(-wp.x, leftPanel.transform.position.y, leftPanel.transform.position.z);
		leftSidePane.transform.position = new Vector3(-wp.x, leftSidePane.transform.position.y, leftSidePane.transform.position.z);
		rightPanel.transform.position = new Vector3 (wp.x, rightPanel.transform.position.y, rightPanel.transform.position.z);
		rightSidePanel.transform.position=new Vector3(wp.x, rightSidePanel.transform.position.y, rightSidePanel.transform.position.z);
		topPanel.transform.position=new Vector3(topPanel.transform.position.x,wp.y,topPanel.transform.position.z);
		bottomPanel.transform.position=new Vector3(bottomPanel.transform.position.x,wp.y-15.5f,bottomPanel.transform.position.z);
		downPanel.transform.position=new Vector3(downPanel.transform.position.x,wp.y-15.5f,downPanel.transform.position.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
