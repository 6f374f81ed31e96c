/*
 * Removes the ball at a grid cell together with every occupied neighbour around it on the shared
 * __MyScript1 hex grid. checkSame spawns effectPartObj at the centre and marks the centre and its
 * six parity-dependent neighbours in tempArray with ballIndex. It then scans the marks, destroying
 * each non-fixed ball, nulling its slot and setting its grid value to -3. It ends the same way as
 * the recolour power: unlinked-ball check, completion and failure checks, then a zeroed checkInt.
 */
using UnityEngine;
using UnityEngine.UI;

public class __AdjecentBallDestroyPowerScript : MonoBehaviour
{
	private __MyScript1 mScript;

	private __UnLinkedBallCheckingScript unCheckScript;
	/// <summary>
	/// Marks per cell: -99 is unmarked, and a cell equal to ballIndex is queued for removal and
	/// reset to -99 as it is removed.
	/// </summary>
	int[,] tempArray=new int[20000,20];
	bool isReadyToDestroy=true;

	bool isMainBall;
	public GameObject effectPartObj;
	// Use this for initialization
	void Start ()
	{
		mScript = GameObject.Find ("MainObject").GetComponent<__MyScript1> ();
		unCheckScript = GameObject.Find ("_check").GetComponent<__UnLinkedBallCheckingScript> ();
		for (int i=0; i<20000; i++) {
			for (int j=0; j<mScript.RowEven; j++) {
				tempArray [i, j] = -99;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	public void checkSame (int ballIndex, int row, int col)
	{
	print("called");
		// The effect spawns at the centre before anything is removed, so the centre cell must hold
		// a ball when this is called.
		GameObject throwObj=Instantiate(effectPartObj,mScript.BallObject [row, col].transform.position ,Quaternion.identity)as GameObject;

		isMainBall = true;
		if (isMainBall)
		{
			tempArray [row, col] = ballIndex;
			isMainBall = false;
		}
		if(row%2==0)
		{
			if (((col - 1) >= 0) && (tempArray [row, col - 1] == -99) && (mScript.BallObject [row, col - 1] != null) ) {	
					tempArray [row, col - 1] = ballIndex;
			}
		
			// Column bounds in this file use mScript.RowOdd, e.g. with a RowOdd of 8 a ball at col
			// 7 has no right neighbour.
			if (((col + 1) < mScript.RowOdd) && (tempArray [row, col + 1] == -99)  && (mScript.BallObject [row, col + 1] != null) ) {	
					tempArray [row, col + 1] = ballIndex;
			}
		
			if (((row - 1) >= 0) && (tempArray [row - 1, col] == -99)  && (mScript.BallObject [row - 1, col] != null) ) {	
					tempArray [row - 1, col] = ballIndex;

			}
		
			if (((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col] == -99)  && (mScript.BallObject [row + 1, col] != null) ) {
					tempArray [row + 1, col] = ballIndex;
			}
			
			if ((col - 1) >= 0 && (row - 1 >= 0) && (tempArray [row - 1, col - 1] == -99 ) && (mScript.BallObject [row - 1, col - 1] != null) ) {
					tempArray [row - 1, col - 1] = ballIndex;
			}
			
			if (((col - 1) >= 0) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col - 1] == -99)  && (mScript.BallObject [row + 1, col - 1] != null) ) {
					tempArray [row + 1, col - 1] = ballIndex;
			}
		
		}
		else
		{
			if (((col - 1) >= 0) && (tempArray [row, col - 1] == -99) && (mScript.BallObject [row, col - 1] != null) ) {	
					tempArray [row, col - 1] = ballIndex;
			}
			
			if (((col + 1) < mScript.RowOdd) && (tempArray [row, col + 1] == -99)  && (mScript.BallObject [row, col + 1] != null) ) {	
					tempArray [row, col + 1] = ballIndex;
			}
			
			if (((row - 1) >= 0) && (tempArray [row - 1, col] == -99) && (mScript.BallObject [row - 1, col] != null) ) {	
					tempArray [row - 1, col] = ballIndex;

			}
			
			if (((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col] == -99) && (mScript.BallObject [row + 1, col] != null) ) {
					tempArray [row + 1, col] = ballIndex;
			}
			
			
			if (((col + 1) < mScript.RowOdd) && (row - 1) >= 0 && (tempArray [row - 1, col + 1] == -99)  && (mScript.BallObject [row - 1, col + 1] != null) ) {
					tempArray [row - 1, col + 1] = ballIndex;
			}
			
			if (((col + 1) < mScript.RowOdd) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col + 1] == -99)  && (mScript.BallObject [row + 1, col + 1] != null) ) { 
					tempArray [row + 1, col + 1] = ballIndex;
			}
		}

		if(isReadyToDestroy)
		{
			for (int i=0; i<(mScript.NoOfRows+mScript.NoOfMoves+1000); i++) {
				for (int j=0; j<(mScript.RowOdd); j++) {
					if (tempArray [i, j] == ballIndex && mScript.BallObject [i, j].name != "FixedBall(Clone)") {	
						Debug.Log("ballObjName:: "+mScript.BallObject[i,j]);
						Destroy (mScript.BallObject [i, j]);
						// The slot is nulled right away because Destroy only takes effect later in
						// the frame, and the neighbour tests in these scripts treat null as empty.
						mScript.BallObject[i,j]=null;
						tempArray [i, j] = -99;
						// -3 is the grid value these scripts write for an emptied cell.
						mScript.grid[i,j]=-3;
					}
				}
			}

			unCheckScript.unlinkCheck (mScript);
			__LevelCompletedScript.gameOver(__UnLinkedBallCheckingScript.checkInt,mScript);
			__LevelFailedScript.gameFailed(__UnLinkedBallCheckingScript.checkInt,mScript);
			__UnLinkedBallCheckingScript.checkInt=0;
		}

	}

    void CheckingBalls()
    {
        
    }


}
