/*
 * Plays directional animator triggers on the ball at one grid cell and on each of its six
 * neighbours in MyScript1.BallObject, where even and odd rows are offset by half a cell. The
 * static method keeps no state: it checks the centre, then picks the neighbour columns by row
 * parity and fires a trigger named for where each neighbour sits relative to the centre. Empty
 * cells are skipped, and every ball that is present must have an Animator on itself or a child.
 */
using UnityEngine;

public class AdjecentBallAnimEffect : MonoBehaviour
{
	public AdjecentBallAnimEffect()
	{
	}
	void Start()
	{
	}
	void Update()
	{

	}
	/// <summary>
	/// row and col themselves are not range-checked, so the caller must pass a cell inside
	/// BallObject; only the neighbours are bounds-tested, against 8 columns and NoOfRows +
	/// NoOfMoves + 1000 rows.
	/// </summary>
	public static void BallsAnimEffect(int row, int col, MyScript1 mScript)
	{
		if (mScript.BallObject[row,col] != null) {
			mScript.BallObject [row,col].GetComponentInChildren<Animator> ().SetTrigger ("CenterTrigger");
		}
		// On even rows the diagonal neighbours are in columns col and col-1. For row 2, col 3:
		// top-right is (1,3), top-left is (1,2), bottom-right is (3,3) and bottom-left is (3,2).
		if (row % 2 == 0) {
			if (col - 1 >= 0 && mScript.BallObject [row, col - 1] != null) {
				mScript.BallObject [row, col - 1].GetComponentInChildren<Animator> ().SetTrigger ("LeftTrigger");
			}
			if (col + 1 < 8 && mScript.BallObject [row, col + 1] != null) {
				mScript.BallObject [row, col + 1].GetComponentInChildren<Animator> ().SetTrigger ("RightTrigger");
			}
			if ((row - 1) >= 0 && mScript.BallObject [row - 1, col] != null) {
				mScript.BallObject [row - 1, col].GetComponentInChildren<Animator> ().SetTrigger ("TopRightTrigger");
			}
			if ((row + 1) < (mScript.NoOfRows + mScript.NoOfMoves+1000) && mScript.BallObject[row + 1, col] != null)
			{
				mScript.BallObject[row + 1, col].GetComponentInChildren<Animator>().SetTrigger("BottomRightTrigger");
			}
			if (((col - 1) >= 0 && (row - 1) >= 0) && mScript.BallObject [row - 1, col - 1] != null) {
				mScript.BallObject [row - 1, col - 1].GetComponentInChildren<Animator> ().SetTrigger ("TopLeftTrigger");
			}
			if (((col - 1) >= 0 && (row + 1) < (mScript.NoOfRows + mScript.NoOfMoves+1000)) && mScript.BallObject[row + 1, col - 1] != null)
			{
				mScript.BallObject[row + 1, col - 1].GetComponentInChildren<Animator>().SetTrigger("BottomLeftTrigger");
			}
		}
		else
		{
			// On odd rows the diagonal neighbours shift to columns col and col+1, so the same
			// (row-1, col) cell becomes top-left. For row 3, col 3: top-left is (2,3) and
			// top-right is (2,4).
			if (col - 1 >= 0 && mScript.BallObject [row, col - 1] != null) {
				mScript.BallObject [row, col - 1].GetComponentInChildren<Animator> ().SetTrigger ("LeftTrigger");
			}
			if (col + 1 < 8 && mScript.BallObject [row, col + 1] != null) {
				mScript.BallObject [row, col + 1].GetComponentInChildren<Animator> ().SetTrigger ("RightTrigger");
			}
			if ((row - 1) >= 0 && mScript.BallObject [row - 1, col] != null) {
				mScript.BallObject [row - 1, col].GetComponentInChildren<Animator> ().SetTrigger ("TopLeftTrigger");
			}
			if ((row + 1) < (mScript.NoOfRows + mScript.NoOfMoves+1000) && mScript.BallObject[row + 1, col] != null)
			{
				mScript.BallObject[row + 1, col].GetComponentInChildren<Animator>().SetTrigger("BottomLeftTrigger");
			}
			if (((col + 1) < 8 && (row - 1) >= 0) && mScript.BallObject [row - 1, col + 1] != null) {
				mScript.BallObject [row - 1, col + 1].GetComponentInChildren<Animator> ().SetTrigger ("TopRightTrigger");
			}
			if (((col + 1) < 8 && (row + 1) < (mScript.NoOfRows + mScript.NoOfMoves+1000)) && mScript.BallObject[row + 1, col + 1] != null)
			{
				mScript.BallObject[row + 1, col + 1].GetComponentInChildren<Animator>().SetTrigger("BottomRightTrigger");
			}
		}
	}
}
