/*
 * Static helpers: one shifts a board object vertically by a row difference, the other adds a fixed
 * angle to an object's z rotation.
 */
using UnityEngine;

public class _RowUpAndDownScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public static void RowUpAndDown(int currentRow, GameObject MainObj, _MyScript1 mScript) {

		// Lerp with t = 1 returns the target, so the object jumps at once by currentRow minus the
		// stored count. For example, a stored 5 and currentRow 7 move it up 2 units.
		MainObj.transform.position = Vector3.Lerp (MainObj.transform.position, new Vector3(MainObj.transform.position.x, MainObj.transform.position.y+ (currentRow-mScript.avlblBallRowCount),MainObj.transform.position.z), 1);
		// Storing currentRow makes the next call move only by the new difference.
		mScript.avlblBallRowCount = currentRow;
	}


	public static void FollowObjSpin(float angle, GameObject followObj, _MyScript1 mScript, float angleRight) {
		float desiredAngle = angleRight;
		float currentAngle = followObj.transform.rotation.eulerAngles.z;
		// Adds angleRight to the current z angle, so each call turns the object further instead of
		// setting a fixed angle.
		followObj.transform.rotation = Quaternion.Euler(0, 0, currentAngle+desiredAngle);
			
	}


}
