/*
 * Ends the board's slide-up. While isSlideUp is set, once this object's y passes beforEndPoint it
 * snaps to endPos, enables launcher input and restores both targets. A board with more than 6
 * occupied rows raises both targets by the excess first, once per slide: 9 rows add 3.
 */
using UnityEngine;

public class SlideScript : MonoBehaviour {

	public Vector3 endPos;
	public float beforEndPoint;
	private MyScript1 mScript;
	public static bool isSlideUp;
	private Vector3 fixedEndPos;
	private float fixedBeforEndPoint;
	private bool isUp=true;

	// Use this for initialization
	void Start () 
	{
		isSlideUp=true;		
		mScript=GameObject.Find("MainObject").GetComponent<MyScript1> ();
		fixedEndPos=endPos;
		fixedBeforEndPoint=beforEndPoint;
	}

	// Update is called once per frame
	void Update () 
	{
		if(isSlideUp){
			if(mScript.avlblBallRowCount>6&&isUp)
			{
				isUp=false;
				int norw=mScript.avlblBallRowCount-6;
				endPos=new Vector3(endPos.x,endPos.y+norw,endPos.z);
				beforEndPoint=beforEndPoint+norw;
			}


			if(gameObject.transform.position.y>beforEndPoint)
			{
				isSlideUp=false;
				transform.position=endPos;
				launcherScript.isMouseUpEnabled=true;
				isUp=true;
				endPos=fixedEndPos;
				beforEndPoint=fixedBeforEndPoint;
			}
		}
	}
}
