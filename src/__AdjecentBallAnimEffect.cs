/*
 * Plays a bounce reaction on the balls around one grid cell. BallsAnimEffect reads ball objects
 * from the __MyScript1 grid it is given. It fires "CenterTrigger" on the cell itself and a
 * direction-named trigger on each occupied neighbour. The six neighbour offsets are chosen by row
 * parity, because even and odd rows take their diagonals from different columns. Balls named
 * "FixedBall(Clone)" are skipped as neighbours, and nothing is moved or removed.
 */
using UnityEngine;

public class __AdjecentBallAnimEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// mScript must not be null, and row and col index BallObject directly. Only cells holding an
	/// object get a trigger, which goes to the first Animator found in that ball's children.
	/// </summary>
	public static void BallsAnimEffect(int row, int col, __MyScript1 mScript)
	{
		// Center Ball
		if(mScript.BallObject[row,col]!=null)
		{
			
			// The centre is triggered even when it is a fixed ball; the name filter applies to
			// neighbours only.
			mScript.BallObject[row, col].GetComponentInChildren<Animator> ().SetTrigger ("CenterTrigger");
		}
		//handling for even number of rows
		if(row%2==0)
		{
			// Left Ball
			if( (col-1>=0) && (mScript.BallObject[row, col-1]!=null) && (mScript.BallObject[row, col-1].name!="FixedBall(Clone)") ) {	
				
				
				mScript.BallObject[row, col-1].GetComponentInChildren<Animator> ().SetTrigger ("LeftTrigger");
			
			}
			
			// Right Ball
			if( (col+1<(8))  && (mScript.BallObject[row, col+1]!=null)  && (mScript.BallObject[row, col+1].name!="FixedBall(Clone)") ){	
				
				
				// The right bound is a fixed eight columns here, e.g. a ball at col 7 has no right
				// neighbour to trigger.
				mScript.BallObject[row, col+1].GetComponentInChildren<Animator> ().SetTrigger ("RightTrigger");
			
			}
			
			// Top Right Ball
			if( (row-1>=0)  && (mScript.BallObject[row-1, col]!=null)  && (mScript.BallObject[row-1, col].name!="FixedBall(Clone)") ){	
				
				
				// On an even row the cell straight above, (row-1, col), is the upper-right
				// neighbour and (row-1, col-1) is the upper-left; the row below follows the same
				// pattern.
				mScript.BallObject[row-1, col].GetComponentInChildren<Animator> ().SetTrigger ("TopRightTrigger");
			
			}
			
			// Bottom Right Ball
			if( (row+1<(mScript.NoOfRows+mScript.NoOfMoves+1000))   && (mScript.BallObject[row+1, col]!=null)  && (mScript.BallObject[row+1, col].name!="FixedBall(Clone)") ){
				
				
				// The lower bound is NoOfRows + NoOfMoves + 1000, e.g. 10 rows and 20 moves allow
				// row+1 up to 1029.
				mScript.BallObject[row+1, col].GetComponentInChildren<Animator> ().SetTrigger ("BottomRightTrigger");
			
			}
			
			
			// Top Left Ball
			if( (col-1>=0) && (row-1 >= 0) && (mScript.BallObject[row-1, col-1]!=null)  && (mScript.BallObject[row-1, col-1].name!="FixedBall(Clone)")  ){
				
				
				mScript.BallObject[row-1, col-1].GetComponentInChildren<Animator> ().SetTrigger ("TopLeftTrigger");
			
			}
			
			// Bottom Left Ball
			if( (col-1>=0) && (row+1<(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (mScript.BallObject[row+1, col-1]!=null)  && (mScript.BallObject[row+1, col-1].name!="FixedBall(Clone)") ){
				
				
				mScript.BallObject[row+1, col-1].GetComponentInChildren<Animator> ().SetTrigger ("BottomLeftTrigger");
			
			}
			
			
			
		}
		else
		{
			// handling for odd number of rows
			
			// Left Ball
			if( (col-1>=0) && (mScript.BallObject[row, col-1]!=null) && (mScript.BallObject[row, col-1].name!="FixedBall(Clone)") )	
			{
				mScript.BallObject[row, col-1].GetComponentInChildren<Animator> ().SetTrigger ("LeftTrigger");
				
			}
			
			
			// Right Ball
			if( (col+1<(8))&&(mScript.BallObject[row, col+1]!=null)&& (mScript.BallObject[row, col+1].name!="FixedBall(Clone)") ){	
				
				
				mScript.BallObject[row, col+1].GetComponentInChildren<Animator> ().SetTrigger ("RightTrigger");
			}
			
			
			
			// Top Left Ball
			if( (row-1>=0) && (mScript.BallObject[row-1, col]!=null) && (mScript.BallObject[row-1, col].name!="FixedBall(Clone)") ){	
				
				
				// On an odd row the directions flip: (row-1, col) is upper-left and (row-1, col+1)
				// is upper-right, so the diagonals use col+1 instead of col-1.
				mScript.BallObject[row-1, col].GetComponentInChildren<Animator> ().SetTrigger ("TopLeftTrigger");
			}
			
			
			// Bottom Left Ball
			if( (row+1<(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (mScript.BallObject[row+1, col]!=null) && (mScript.BallObject[row+1, col].name!="FixedBall(Clone)") ){
				
				
				mScript.BallObject[row+1, col].GetComponentInChildren<Animator> ().SetTrigger ("BottomLeftTrigger");
			}
			
			
			
			// Top Right Ball
			if( (col+1<(8)) && (row-1 >= 0) && (mScript.BallObject[row-1, col+1]!=null) && (mScript.BallObject[row-1, col+1].name!="FixedBall(Clone)") ){
				
				
				mScript.BallObject[row-1, col+1].GetComponentInChildren<Animator> ().SetTrigger ("TopRightTrigger");
			}
			
			
			// Bottom Right Ball
			if( (col+1<(8)) && (row+1<(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (mScript.BallObject[row+1, col+1]!=null) && (mScript.BallObject[row+1, col+1].name!="FixedBall(Clone)") ){
				
				
				
				mScript.BallObject[row+1, col+1].GetComponentInChildren<Animator> ().SetTrigger ("BottomRightTrigger");
			}
			
			
			
		}
	}
}
