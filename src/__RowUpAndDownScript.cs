/*
 * Static helpers that shift the main object vertically by a change in rows and turn a follow
 * object by a shot angle.
 */
using UnityEngine;

public class __RowUpAndDownScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public static void RowUpAndDown(int currentRow,GameObject MainObj,__MyScript1 mScript)
	{
		
		// A Lerp with t of 1 returns its end point, so the move is immediate: going from row 7 to
		// row 9 raises the object by 2 units.
		MainObj.transform.position=Vector3.Lerp(MainObj.transform.position,new Vector3(MainObj.transform.position.x, 
		                                                                                MainObj.transform.position.y+(currentRow-mScript.avlblBallRowCount),
		                                                                                MainObj.transform.position.z)
                                                                                ,1);
		mScript.avlblBallRowCount=currentRow;                                                                       
	}
	
	public static void FollowObjSpin(float angle,GameObject followObj,__MyScript1 mScript)
	{
		// The angle is added to the current z rotation, so calls add up: from 0 with angle 30 it
		// turns to 60, then to 120.
		float desiredAngle=90-angle+followObj.transform.rotation.eulerAngles.z;
		
		followObj.transform.rotation=Quaternion.Euler(0,0,desiredAngle);
		
	}

}
