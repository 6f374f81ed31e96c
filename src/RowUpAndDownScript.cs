/*
 * Moves an object up or down by the change in the occupied row count, then stores the new count in
 * avlblBallRowCount. For example, a count of 7 and currentRow 9 moves it up 2. Because each call
 * stores the count, a second call with the same row moves nothing.
 */
using UnityEngine;

public class RowUpAndDownScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void RowUpAndDown(int currentRow,GameObject MainObj,MyScript1 mScript)
	{
		// Lerp with t of 1 returns the target, so the move is immediate.
		MainObj.transform.position=Vector3.Lerp(MainObj.transform.position,new Vector3(
			MainObj.transform.position.x,
			MainObj.transform.position.y+(currentRow-mScript.avlblBallRowCount),
			MainObj.transform.position.z),1);	
		
		mScript.avlblBallRowCount=currentRow;
		
	}

	
	public static void FollowObjUpAndDown(int currentRow,GameObject followObj,MyScript1 mScript)
	{
		followObj.transform.position=new Vector3(
			followObj.transform.position.x,
			followObj.transform.position.y+(currentRow-mScript.avlblBallRowCount),
			followObj.transform.position.z);	
		
		mScript.avlblBallRowCount=currentRow;
		
	}
}
