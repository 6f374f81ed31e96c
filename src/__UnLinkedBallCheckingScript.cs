/*
 * Finds balls no longer attached to any of four anchor cells and makes them fall. unlinkCheck
 * resets the visit table to -99 and runs checkSame from each anchor whose grid value is
 * non-negative. It then detaches every occupied cell the search did not tag with 11, except those
 * named FixedBall(Clone). checkSame is a recursive depth-first flood fill over a hexagonal layout
 * in which row parity picks the diagonal neighbours. It also raises the static checkInt to the
 * deepest row reached by a non-fixed ball and never lowers it.
 */
using UnityEngine;

public class __UnLinkedBallCheckingScript : MonoBehaviour
{
		public int count;
		[HideInInspector]
		public bool isMainBall;
		/// <summary>
		/// Visit table: -99 means unvisited, and any other value is the tag of the search that
		/// reached the cell. The row bound NoOfRows+NoOfMoves+1000 must therefore stay at or below
		/// 20000, and RowOdd and RowEven at or below 20.
		/// </summary>
		int[,] tempArray = new int[20000, 20];
		public static int checkInt;
		private int tempcheckInt;
		GameObject mainObject;
		public static bool isReadyTofall=false;
	
		void Start ()
		{
			
		}
	
		void Update ()
		{
			
		}

		public void unlinkCheck (__MyScript1 mScript)
		{
				for (int i = 0; i < mScript.NoOfRows+mScript.NoOfMoves+1000; i++) {
						if (i % 2 == 0) {
								for (int j = 0; j < mScript.RowOdd; j++) {
										tempArray [i, j] = -99;
								}
						} else {
								for (int j = 0; j < mScript.RowEven; j++) {
										tempArray [i, j] = -99;
								}
						}

				}

				// The anchors are (4,3), (4,13), (18,3) and (18,13). All share tag 11, so a ball
				// linked to any one of them is kept.
				if (mScript.grid [4, 3] >= 0) {
						checkSame (11, 4, 3, mScript);
				} 
				if (mScript.grid [4, 13] >= 0) {
						checkSame (11, 4, 13, mScript);
				} 
				if (mScript.grid [18, 3] >= 0) {
						checkSame (11, 18, 3, mScript);
				} 
				if (mScript.grid [18, 13] >= 0) {
						checkSame (11, 18, 13, mScript);
				}


				for (int i = 0; i < mScript.NoOfRows+mScript.NoOfMoves+1000; i++) {
						if (i % 2 == 0) {
								for (int j = 0; j < mScript.RowOdd; j++) {
										// A cell falls only when it holds an object, was not
										// reached from an anchor and is not a fixed ball. It then
										// gets the falling component, leaves BallObject, and its
										// grid value becomes -4.
										if (tempArray [i, j] != 11 && mScript.BallObject[i, j] != null && mScript.BallObject[i, j].name!="FixedBall(Clone)") {
												mScript.BallObject [i, j].AddComponent<__FallingEffectsScript> ();
												mScript.BallObject [i, j] = null;
												mScript.grid [i, j] = -4;
										}
								}
						} else {
								for (int j = 0; j < mScript.RowEven; j++) {
										if (tempArray [i, j] != 11 && mScript.BallObject[i, j] != null && mScript.BallObject[i, j].name!="FixedBall(Clone)") {
												mScript.BallObject [i, j].AddComponent<__FallingEffectsScript> ();
												mScript.BallObject [i, j] = null;
												mScript.grid [i, j] = -4;
										}
								}
						} 
				}
		}

		public void checkSame (int ballIndex, int row, int col, __MyScript1 mScript)
		{
				// unlinkCheck does not set isMainBall, so the start cell is tagged here only when
				// the caller has raised the flag, which then clears. Later starts are tagged only
				// when a neighbour's search reaches back to them.
				if (isMainBall) {
						tempArray [row, col] = ballIndex;
					if(row>checkInt && mScript.BallObject[row, col].name!="FixedBall(Clone)")
											checkInt = row;
						isMainBall = false;
				}

				// Even rows use the left, right, above, below, above-left and below-left
				// neighbours. From (4,3) these are (4,2), (4,4), (3,3), (5,3), (3,2) and (5,2).
				if (row % 2 == 0) {
						if ((col - 1) >= 0 && tempArray [row, col - 1] == -99 && mScript.BallObject [row, col - 1] != null) {
								tempArray [row, col - 1] = ballIndex;
						if(row>checkInt && mScript.BallObject[row, col-1].name!="FixedBall(Clone)")
							checkInt = row;
								// Each neighbour is tagged before the recursion, so no cell is
								// entered twice. Recursion depth grows with the size of the
								// connected group.
								checkSame (ballIndex, row, col - 1, mScript);
						} 
						if ((col + 1) < mScript.RowOdd && tempArray [row, col + 1] == -99 && mScript.BallObject [row, col + 1] != null) {
								tempArray [row, col + 1] = ballIndex;
						if(row>checkInt && mScript.BallObject[row, col+1].name!="FixedBall(Clone)")
							checkInt = row;
								checkSame (ballIndex, row, col + 1, mScript);
						}
				 
						if ((row - 1) >= 0 && tempArray [row - 1, col] == -99 && mScript.BallObject [row - 1, col] != null) {
								tempArray [row - 1, col] = ballIndex;
						if(row-1>checkInt && mScript.BallObject[row-1, col].name!="FixedBall(Clone)")
							checkInt = row-1;
								checkSame (ballIndex, row - 1, col, mScript);
						} 
						if ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000) && tempArray [row + 1, col] == -99 && mScript.BallObject [row + 1, col] != null) {
								tempArray [row + 1, col] = ballIndex;
						if(row+1>checkInt && mScript.BallObject[row+1, col].name!="FixedBall(Clone)")
							checkInt = row+1;
								checkSame (ballIndex, row + 1, col, mScript);
						}
		 
						if (((col - 1) >= 0) && ((row - 1) >= 0) && tempArray [row - 1, col - 1] == -99 && mScript.BallObject [row - 1, col - 1] != null) {
								tempArray [row - 1, col - 1] = ballIndex;
						if(row-1>checkInt && mScript.BallObject[row-1, col-1].name!="FixedBall(Clone)")
							checkInt = row-1;
								checkSame (ballIndex, row - 1, col - 1, mScript);
						} 
						if (((col - 1) >= 0) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && tempArray [row + 1, col - 1] == -99 && mScript.BallObject [row + 1, col - 1] != null) {
								tempArray [row + 1, col - 1] = ballIndex;
						if(row+1>checkInt && mScript.BallObject[row+1, col-1].name!="FixedBall(Clone)")
							checkInt = row+1;
								checkSame (ballIndex, row + 1, col - 1, mScript);
						}
						
				} else {
						// Odd rows use the right-hand diagonals instead. From (5,3) the neighbours
						// are (5,2), (5,4), (4,3), (6,3), (4,4) and (6,4).
						if ((col - 1) >= 0 && tempArray [row, col - 1] == -99 && mScript.BallObject [row, col - 1] != null) {
								tempArray [row, col - 1] = ballIndex;
						if(row>checkInt && mScript.BallObject[row, col-1].name!="FixedBall(Clone)")
							checkInt = row;
								checkSame (ballIndex, row, col - 1, mScript);
						} 
						if ((col + 1) < mScript.RowOdd && tempArray [row, col + 1] == -99 && mScript.BallObject [row, col + 1] != null) {
								tempArray [row, col + 1] = ballIndex;
						if(row>checkInt && mScript.BallObject[row, col+1].name!="FixedBall(Clone)")
							checkInt = row;
								checkSame (ballIndex, row, col + 1, mScript);
						}
				 
						if ((row - 1) >= 0 && tempArray [row - 1, col] == -99 && mScript.BallObject [row - 1, col] != null) {
								tempArray [row - 1, col] = ballIndex;
						if(row-1>checkInt && mScript.BallObject[row-1, col].name!="FixedBall(Clone)")
							checkInt = row-1;
								checkSame (ballIndex, row - 1, col, mScript);
						} 
						if ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000) && tempArray [row + 1, col] == -99 && mScript.BallObject [row + 1, col] != null) {
								tempArray [row + 1, col] = ballIndex;
						if(row+1>checkInt && mScript.BallObject[row+1, col].name!="FixedBall(Clone)")
							checkInt = row+1;
								checkSame (ballIndex, row + 1, col, mScript);
						}
		 
						if (((col + 1) < mScript.RowOdd) && ((row - 1) >= 0) && tempArray [row - 1, col + 1] == -99 && mScript.BallObject [row - 1, col + 1] != null) {
								tempArray [row - 1, col + 1] = ballIndex;
						if(row-1>checkInt && mScript.BallObject[row-1, col+1].name!="FixedBall(Clone)")
							checkInt = row-1;
								checkSame (ballIndex, row - 1, col + 1, mScript);
						} 
						if (((col + 1) < mScript.RowOdd) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && tempArray [row + 1, col + 1] == -99 && mScript.BallObject [row + 1, col + 1] != null) {
								tempArray [row + 1, col + 1] = ballIndex;
						if(row+1>checkInt && mScript.BallObject[row+1, col+1].name!="FixedBall(Clone)")
							checkInt = row+1;
								checkSame (ballIndex, row + 1, col + 1, mScript);
						}
				}
		}

		void OnCollisionStay (Collision other)
		{

		}
	
}
