/*
 * After balls are removed, finds which remaining balls still connect to the anchor cell at row 8,
 * column 8, and makes every other ball fall. unlinkCheck resets a marker grid, floods it from the
 * anchor through checkSame, then detaches each unmarked ball. The fill also leaves in the static
 * checkInt the highest row it reached, which callers read and then reset to 0.
 */
using UnityEngine;

public class _UnLinkedBallCheckingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Static fields keep their value across scene loads, so Start zeros checkInt here.
		checkInt = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
	
	/// <summary>
	/// Marker grid: -99 means unvisited and 11 means reached from the anchor. Its 20 columns must
	/// cover both RowOdd and RowEven.
	/// </summary>
	private int[,] tempArray = new int[20000,20];
	[HideInInspector]
	public bool isMainBall = true;
	
	public int count;
	public static int checkInt = 0;
	private int tempcheckInt;
	private GameObject mainObject;


	public static bool isReadyTofall = false;
	
	public void unlinkCheck(_MyScript1 mScript){
		// Even rows are cleared across RowOdd columns and odd rows across RowEven. The row count
		// NoOfRows + NoOfMoves + 1000 must stay under 20000.
		for (int a = 0; a<mScript.NoOfRows + mScript.NoOfMoves+1000; a++) {
			if(a%2 == 0){
				for(int z = 0; z < mScript.RowOdd ; z ++){
					tempArray[a,z] = -99;
				}
				
			}else{
				for(int y = 0; y < mScript.RowEven ; y ++){
					tempArray[a,y] = -99;
				}
				
			}
			
		}

		// The fill runs only when grid[8,8] is zero or more; otherwise no cell gets 11 and the
		// loop below drops every ball. checkSame marks neighbours, not its own cell, so the anchor
		// ball itself stays only if the fill comes back to it.
		if (mScript.grid [8,8] >= 0) {
						checkSame (11, 8, 8,mScript);
				}
		
		// Each ball not marked 11 gets _FallingEffectsScript, leaves BallObject and has its grid
		// value set to -4. Launcher mouse-up input is turned off whenever at least one ball drops.
		for (int a = 0; a<mScript.NoOfRows + mScript.NoOfMoves + 1000 ; a++) {
			if(a%2 == 0){
				for(int z = 0; z < mScript.RowOdd ; z ++){
					if(tempArray[a,z] != 11 && mScript.BallObject[a,z] != null ){
						
						
						mScript.BallObject[a,z].AddComponent<_FallingEffectsScript>();
						mScript.BallObject[a,z] = null;
						mScript.grid[a,z] = -4;
						_launcherScript.isMouseUpEnabled = false;
					}
				}
				
			}else{
				
				for(int z = 0; z < mScript.RowEven ; z ++){
					if(tempArray[a,z] != 11 && mScript.BallObject[a,z] != null ){
						
						
						mScript.BallObject[a,z].AddComponent<_FallingEffectsScript>();
						mScript.BallObject[a,z] = null;
						mScript.grid[a,z] = -4;
						_launcherScript.isMouseUpEnabled = false;;
					}
				}
				
			}
			
		}
	}

	/// <summary>
	/// Recursive flood fill. Every row checks left, right, above and below, plus two diagonals
	/// chosen by row parity. Each neighbour is marked before the recursive call, so no cell is
	/// entered twice, and the recursion gets as deep as the chain of connected balls. The
	/// right-hand column bound is RowOdd on both parities.
	/// </summary>
	public void checkSame(int ballIndex,int row, int col, _MyScript1 mScript){

				if (row%2 == 0) {
						if (col - 1 >= 0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1] != null ) {
								tempArray[row,col - 1] = ballIndex;
					
					// checkInt only ever rises, so it holds the largest row marked across calls
					// until a caller resets it. For example, a fill covering rows 8 to 12 leaves
					// 12.
					if(row > checkInt){
						checkInt = row;						
					}
								checkSame (ballIndex,row, col - 1,mScript);
						}
			
						if (col + 1 < mScript.RowOdd && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1] != null) {
								tempArray[row,col + 1] = ballIndex;
					if(row > checkInt){
						checkInt = row;						
					}
								checkSame (ballIndex,row, col + 1,mScript);
						}
			
						if (row - 1 >= 0 && tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col] != null) {
								tempArray[row - 1,col] = ballIndex;
					if(row - 1 > checkInt){
						checkInt = row - 1;						
					}
								checkSame (ballIndex,row -1, col,mScript);
						}

			// The lower bound matches the row range that unlinkCheck clears and scans.
			if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col] != null) {
				tempArray[row + 1,col] = ballIndex;
				if(row + 1 > checkInt){
					checkInt = row + 1;						
				}
				checkSame (ballIndex,row + 1, col,mScript);
			}
			
						// Even rows take their diagonal neighbours at col - 1, above and below.
						if (col - 1 >= 0 && row - 1 >= 0 && tempArray[row-1,col-1]==-99 && mScript.BallObject[row-1,col-1] != null) {
								tempArray[row-1,col -1] = ballIndex;
					if(row - 1 > checkInt){
						checkInt = row -1;						
					}
								checkSame (ballIndex,row-1, col - 1,mScript);
						}

			if (col - 1 >= 0 && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row+1,col-1]==-99 && mScript.BallObject[row+1,col-1] != null) {
				tempArray[row + 1,col - 1] = ballIndex;
				if(row + 1 > checkInt){
					checkInt = row + 1;						
				}
				checkSame (ballIndex,row + 1, col - 1,mScript);
			}
			
		} else {
						if (col - 1 >= 0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1] != null) {
								tempArray[row,col - 1] = ballIndex;
					
					if(row > checkInt){
						checkInt = row;						
					}
								checkSame (ballIndex,row, col - 1,mScript);
						}
			
						if (col + 1 < mScript.RowOdd && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1] != null) {
								tempArray[row,col + 1] = ballIndex;
					
					if(row > checkInt){
						checkInt = row;						
					}
								checkSame (ballIndex,row, col + 1,mScript);
						}
			
						if (row - 1 >= 0 && tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col] != null) {
								tempArray[row - 1,col] = ballIndex;
					if(row - 1 > checkInt){
						checkInt = row - 1;						
					}
								checkSame (ballIndex,row -1, col,mScript);
						}

			if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col] != null) {
				tempArray[row + 1,col] = ballIndex;
				if(row + 1 > checkInt){
					checkInt = row + 1;						
				}
				checkSame (ballIndex,row + 1, col,mScript);
			}
			
						// Odd rows take their diagonal neighbours at col + 1, above and below.
						if (col + 1 < mScript.RowOdd  && row - 1 >= 0 && tempArray[row-1,col+1]==-99 && mScript.BallObject[row-1,col+1] != null) {
								tempArray[row - 1,col + 1] = ballIndex;
					if(row - 1 > checkInt){
						checkInt = row - 1;						
					}
								checkSame (ballIndex,row-1, col + 1,mScript);
						}

			if (col + 1 < mScript.RowOdd  && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row+1,col+1]==-99 && mScript.BallObject[row+1,col+1] != null) {
				tempArray[row + 1,col + 1] = ballIndex;
				if(row +1 > checkInt){
					checkInt = row + 1;						
				}
				checkSame (ballIndex,row + 1, col + 1,mScript);
			}
			
		}
		
	}




	private void  OnCollisionStay(Collision other){
		
	}
	
}
