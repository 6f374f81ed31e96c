/*
 * Each ball adds a Rigidbody to itself once it is on layer 12 and records contact with the top
 * bar, while a shared static routine finds the occupied neighbours of one grid cell and turns on
 * their child Animators. Start must run on some instance before AnimEffect is called, because
 * Start sets the static mScript that AnimEffect reads the grid from.
 */
using UnityEngine;
using System.Collections.Generic;

public class _BallsCheckerValue : MonoBehaviour {

	/// <summary>
	/// Becomes 1 on contact with a TopBar object; nothing in this class sets it back to 0.
	/// </summary>
	public int upTouchInt;
	public static bool isAnimStart;
	/// <summary>
	/// Shared by all balls and cleared at the start of each AnimEffect call, so it holds only the
	/// neighbours from the latest call.
	/// </summary>
	public static List<GameObject> AnimObjList = new List<GameObject> ();
	public static int adjBallDestIntValue = 0;
	public static _MyScript1 mScript;
	GameObject MainObj;



	// Use this for initialization
	void Start () {
		upTouchInt = 0;
		isAnimStart = false;
		MainObj = GameObject.Find ("MainObject");
		mScript = MainObj.GetComponent<_MyScript1> ();
	}

	// Update is called once per frame
	void Update () {
		// The null check means the Rigidbody is added only once; later frames find it and skip.
		if (gameObject.layer == 12 && gameObject.GetComponent<Rigidbody> () == null) {
			gameObject.AddComponent<Rigidbody> ();
		}
	}
	/// <summary>
	/// Rows are offset, so the two diagonal neighbours depend on row parity: row 2, col 3 checks
	/// (1,2) and (3,2), while row 3, col 3 checks (2,4) and (4,4).
	/// </summary>
	public static void AnimEffect(int row,int col){
		AnimObjList.Clear ();
		if(row%2==0){
			if (col - 1 >= 0 && mScript.BallObject[row, col - 1] != null) {
				AnimObjList.Add (mScript.BallObject [row, col - 1]);
			}
			if (col + 1 < mScript.RowOdd && mScript.BallObject[row, col + 1] != null) {
				AnimObjList.Add (mScript.BallObject [row, col + 1]);
			}
			if (row - 1 >= 0 && mScript.BallObject[row-1, col] != null) {
				AnimObjList.Add (mScript.BallObject [row-1, col]);
			}
			if (row + 1 <mScript.NoOfRows + mScript.NoOfMoves+1000 && mScript.BallObject[row+1, col] != null) {
				AnimObjList.Add (mScript.BallObject [row+1, col]);
			}
			if (col - 1 >= 0 && row-1>=0 && mScript.BallObject[row-1, col-1] != null) {
				AnimObjList.Add (mScript.BallObject [row-1, col-1]);
			}
			if (col - 1 >= 0 && row+1 <mScript.NoOfRows+ mScript.NoOfMoves+1000 && mScript.BallObject[row+1, col-1] != null) {
				AnimObjList.Add (mScript.BallObject [row+1, col-1]);
			}
			
		}
		else{
			if (col - 1 >= 0 && mScript.BallObject[row, col - 1] != null) {
				AnimObjList.Add (mScript.BallObject [row, col - 1]);
			}
			if (col + 1 < mScript.RowOdd && mScript.BallObject[row, col + 1] != null) {
				AnimObjList.Add (mScript.BallObject [row, col + 1]);
			}
			if (row - 1 >= 0 && mScript.BallObject[row-1, col] != null) {
				AnimObjList.Add (mScript.BallObject [row-1, col]);
			}
			if (row + 1 <mScript.NoOfRows+ mScript.NoOfMoves+1000 && mScript.BallObject[row+1, col] != null) {
				AnimObjList.Add (mScript.BallObject [row+1, col]);
			}
			if (col + 1 < mScript.RowOdd && row-1>=0 && mScript.BallObject[row-1, col+1] != null) {
				AnimObjList.Add (mScript.BallObject [row-1, col+1]);
			}
			if (col + 1 < mScript.RowOdd && row+1 <mScript.NoOfRows+ mScript.NoOfMoves+1000 && mScript.BallObject[row+1, col+1] != null) {
				AnimObjList.Add (mScript.BallObject [row+1, col+1]);
			}
		}
		for (int i = 0; i < AnimObjList.Count; i++) {
			AnimObjList [i].GetComponentInChildren<Animator> ().enabled = true;
		}

	}


	void OnCollisionEnter(Collision collision) {
		// Matches both a spawned copy and a scene-placed TopBar.
		if (collision.gameObject.name == "TopBar(Clone)" || collision.gameObject.name == "TopBar") {
			upTouchInt = 1;
		}
	}
}
