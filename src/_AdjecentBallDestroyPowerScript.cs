/*
 * Destroys a ball together with its occupied hexagonal neighbours. checkSame spawns an effect at
 * the struck ball, then stamps it and each in-bounds, unmarked, occupied neighbour with ballIndex
 * in a private marker grid. It sweeps that grid, destroying each stamped ball not named
 * FixedBall(Clone) and setting its grid cell to -3. Finally it runs the unlinked-ball check and
 * the level completed and failed checks, and zeroes the shared checkInt.
 */
using UnityEngine;

public class _AdjecentBallDestroyPowerScript : MonoBehaviour
{
	_MyScript1 mScript;
	int[,] tempArray = new int[20000,20];
	private _UnLinkedBallCheckingScript unCheckScript;
	private bool isReadyToDestroy = true;
	private bool isMainBall;
	public GameObject effectPartObj;

	// Use this for initialization
	void Start ()
	{
		mScript = GameObject.Find ("MainObject").GetComponent<_MyScript1> ();
		unCheckScript = GameObject.Find ("check").GetComponent<_UnLinkedBallCheckingScript> ();
		for (int i=0; i<20000; i++) {
			// Every column the marking and scan loops below reach, RowOdd of them, starts at -99.
			for(int j=0;j<mScript.RowOdd;j++)
			{
				tempArray[i,j]=-99;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void checkSame(int ballIndex,int row,int col)
	{
		// The struck cell must hold a ball, because its position is read here. Unlike the colour
		// changer's effect, this instance is not parented to MainObject.
		GameObject effectPartInstance=Instantiate(effectPartObj,mScript.BallObject[row,col].transform.position,Quaternion.identity) as GameObject;
		isMainBall = true;
		if (isMainBall) {
			tempArray [row, col] = ballIndex;
			isMainBall = false;
		}
		// Example: from even (2,3) the stamped cells are (2,2), (2,4), (1,3), (3,3), (1,2) and
		// (3,2). From odd (3,3) the two diagonals move to column 4.
		if(row%2==0){
			if(col-1>=0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1]!=null){
				tempArray[row,col-1] = ballIndex;
			}
			
			// The right edge is mScript.RowOdd rather than a fixed width.
			if(col+1<mScript.RowOdd && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1]!=null){
				tempArray[row,col+1] = ballIndex;
			}
			
			if(row-1>=0 && tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col]!=null){
				tempArray[row-1,col] = ballIndex;
			}
			
			if(row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col]!=null){
				tempArray[row+1,col] = ballIndex;
			}
			
			if(col-1>=0 && row-1>=0 && tempArray[row-1,col-1]==-99 && mScript.BallObject[row-1,col-1]!=null){
				tempArray[row-1,col-1] = ballIndex;
			}
			
			if(col-1>=0 && row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && tempArray[row+1,col-1]==-99 && mScript.BallObject[row+1,col-1]!=null){
				tempArray[row+1,col-1] = ballIndex;
			}
		}
		
		else{
			if(col-1>=0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1]!=null){
				tempArray[row,col-1] = ballIndex;
			}
			
			if(col+1<mScript.RowOdd && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1]!=null){
				tempArray[row,col+1] = ballIndex;
			}
			
			if(row-1>=0 && tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col]!=null){
				tempArray[row-1,col] = ballIndex;
			}
			
			if(row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col]!=null){
				tempArray[row+1,col] = ballIndex;
			}
			
			if(col+1<mScript.RowOdd && row-1>=0 && tempArray[row-1,col+1]==-99 && mScript.BallObject[row-1,col+1]!=null){
				tempArray[row-1,col+1] = ballIndex;
			}
			
			if(col+1<mScript.RowOdd && row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && tempArray[row+1,col+1]==-99 && mScript.BallObject[row+1,col+1]!=null){
				tempArray[row+1,col+1]=ballIndex;
			}
		}



		if (isReadyToDestroy) {
			for (int i=0; i<(mScript.NoOfRows+mScript.NoOfMoves+1000); i++) {
				for (int j = 0; j < mScript.RowOdd; j++) {
					if (tempArray [i, j] == ballIndex) {
						if (mScript.BallObject [i, j].name != "FixedBall(Clone)") {
							// The struck ball is stamped as well, so it is destroyed unless it is
							// fixed. Setting the entry to null is how the other scripts recognise
							// an empty cell.
							Destroy (mScript.BallObject [i, j]);
							mScript.BallObject [i, j] = null;
							tempArray [i, j] = -99;
							mScript.grid [i, j] = -3;
						}
					}
				}
				
			}
			
			unCheckScript.unlinkCheck (mScript);
			print("Adj Ball Destroy Pow Script===  "+_UnLinkedBallCheckingScript.checkInt);

			_LevelCompletedScript.gameOver (_UnLinkedBallCheckingScript.checkInt,mScript);
			_LevelFailedScript.gameFailed (_UnLinkedBallCheckingScript.checkInt, mScript);
			_UnLinkedBallCheckingScript.checkInt = 0;
		}
	}
		
	void CheckingBalls ()
	{
		
	}

}
