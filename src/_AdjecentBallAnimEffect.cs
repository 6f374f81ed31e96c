/*
 * Plays a bump animation around a ball on the offset hexagonal grid. The static BallsAnimEffect
 * sets CenterTrigger on the ball at row and col, then sets a direction trigger on each of up to
 * six neighbours. It skips cells outside the grid, empty cells and balls named FixedBall(Clone).
 * Because rows are offset, the diagonal neighbours lie in col-1 for even rows and in col+1 for odd
 * rows.
 */
using UnityEngine;

public class _AdjecentBallAnimEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	public static void BallsAnimEffect(int row , int col , _MyScript1 mScript)
	{
		// The centre ball is only checked for null, not for the fixed-ball name.
		if(mScript.BallObject[row,col]!=null)
			mScript.BallObject[row,col].GetComponentInChildren<Animator>().SetTrigger ("CenterTrigger");
		// Even row example: from (2,3) the triggers go to (2,2) Left, (2,4) Right, (1,3) TopRight,
		// (3,3) BottomRight, (1,2) TopLeft and (3,2) BottomLeft.
		if (row % 2 == 0) {
			if (col-1>=0 && mScript.BallObject [row, col-1] != null && mScript.BallObject[row,col-1].name!= "FixedBall(Clone)"){
				mScript.BallObject[row,col-1].GetComponentInChildren<Animator>().SetTrigger ("LeftTrigger");
			}
			if (col+1<8 && mScript.BallObject[row,col+1]!=null && mScript.BallObject[row,col+1].name!= "FixedBall(Clone)"){
				mScript.BallObject[row,col+1].GetComponentInChildren<Animator>().SetTrigger ("RightTrigger");
			}
			if (row-1>=0 && mScript.BallObject[row-1,col]!=null && mScript.BallObject[row-1,col].name!= "FixedBall(Clone)"){
				mScript.BallObject[row-1,col].GetComponentInChildren<Animator>().SetTrigger ("TopRightTrigger");
			}
			// The row limit NoOfRows+NoOfMoves+1000 matches the extent the power scripts sweep.
			// Columns are limited to 0 through 7.
			if (row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && mScript.BallObject[row+1,col]!=null  && mScript.BallObject[row+1,col].name!= "FixedBall(Clone)"){
				mScript.BallObject[row+1,col].GetComponentInChildren<Animator>().SetTrigger ("BottomRightTrigger");
			}
			if (col-1>=0 && row-1>=0 && mScript.BallObject[row-1,col-1]!=null && mScript.BallObject[row-1,col-1].name!= "FixedBall(Clone)"){
				mScript.BallObject[row-1,col-1].GetComponentInChildren<Animator>().SetTrigger ("TopLeftTrigger");
			}
			if (col-1>=0 && row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && mScript.BallObject[row+1,col-1]!=null && mScript.BallObject[row+1,col-1].name!= "FixedBall(Clone)"){
				mScript.BallObject[row+1,col-1].GetComponentInChildren<Animator>().SetTrigger ("BottomLeftTrigger");
			}
		}
		
		else {
			// Odd row example: from (3,3) the same-column cells (2,3) and (4,3) get TopLeft and
			// BottomLeft, while (2,4) and (4,4) get TopRight and BottomRight.
			if ( col-1>=0 &&mScript.BallObject [row, col-1] != null && mScript.BallObject[row,col-1].name!= "FixedBall(Clone)"){
				mScript.BallObject[row,col-1].GetComponentInChildren<Animator>().SetTrigger ("LeftTrigger");
			}
			
			if (col+1<8 && mScript.BallObject [row, col+1] != null && mScript.BallObject[row,col+1].name!= "FixedBall(Clone)"){
				mScript.BallObject[row,col+1].GetComponentInChildren<Animator>().SetTrigger ("RightTrigger");
			}
			if (row-1>=0 && mScript.BallObject [row-1, col] != null && mScript.BallObject[row-1,col].name!= "FixedBall(Clone)"){
				mScript.BallObject [row-1, col].GetComponentInChildren<Animator> ().SetTrigger ("TopLeftTrigger");
			}
			if (row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && mScript.BallObject [row+1, col] != null && mScript.BallObject[row+1,col].name!= "FixedBall(Clone)"){
				mScript.BallObject [row+1, col].GetComponentInChildren<Animator> ().SetTrigger ("BottomLeftTrigger");
			}
			if (col+1<8 && row-1>=0 && mScript.BallObject [row-1, col+1] != null && mScript.BallObject[row-1,col+1].name!= "FixedBall(Clone)"){
				mScript.BallObject [row-1, col+1].GetComponentInChildren<Animator> ().SetTrigger ("TopRightTrigger");
			}
			if (col+1<8 && row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && mScript.BallObject [row+1, col+1] != null && mScript.BallObject[row+1,col+1].name!= "FixedBall(Clone)"){
				mScript.BallObject [row+1, col+1].GetComponentInChildren<Animator> ().SetTrigger ("BottomRightTrigger");
			}
		}
	}
}
