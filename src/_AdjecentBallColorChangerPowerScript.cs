/*
 * Recolours a ball's neighbours to match it. checkSame stamps the struck cell and each occupied
 * hexagonal neighbour with ballIndex in a private marker grid. It then sweeps that grid and gives
 * each stamped ball not named FixedBall(Clone) the struck ball's sprite, grid value and name, with
 * a particle effect at its position. Afterwards it runs the unlinked-ball check and the level
 * completed and failed checks, then zeroes the shared checkInt.
 */
using UnityEngine;

public class _AdjecentBallColorChangerPowerScript : MonoBehaviour
{
	_MyScript1 mScript;
	/// <summary>
	/// -99 means unmarked. Start fills 17 columns per row, the same column limit the marking and
	/// the sweep use.
	/// </summary>
	int[,] tempArray = new int[20000,20];
	private _UnLinkedBallCheckingScript unCheckScript;
	private bool isReadyToDestroy = true;
	private bool isMainBall;
	GameObject mainObj;
	public GameObject effectPartObj;

	// Use this for initialization
	void Start ()
	{
		mainObj = GameObject.Find ("MainObject");
		mScript = mainObj.GetComponent<_MyScript1> ();
		unCheckScript = GameObject.Find ("check").GetComponent<_UnLinkedBallCheckingScript> ();
		for (int i=0; i<20000; i++) {
			for(int j=0;j<17;j++)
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
		// isMainBall is set just before the test, so the struck cell is stamped on every call.
		isMainBall = true;
		if (isMainBall) {
			tempArray [row, col] = ballIndex;
			isMainBall = false;
			print("throwObj="+mScript.BallObject[row,col]+"value="+mScript.grid[row,col]);
		}

		// Even rows take their diagonal neighbours from col-1 and odd rows from col+1. Each
		// neighbour is stamped only if it is in bounds, unmarked and occupied.
		if(row%2==0){
			if(col-1>=0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1]!=null){
				tempArray[row,col-1] = ballIndex;
			}
			
			if(col+1<17 && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1]!=null){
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
			
			if(col+1<17 && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1]!=null){
				tempArray[row,col+1] = ballIndex;
			}
			
			if(row-1>=0 && tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col]!=null){
				tempArray[row-1,col] = ballIndex;
			}
			
			if(row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col]!=null){
				tempArray[row+1,col] = ballIndex;
			}
			
			if(col+1<17 && row-1>=0 && tempArray[row-1,col+1]==-99 && mScript.BallObject[row-1,col+1]!=null){
				tempArray[row-1,col+1] = ballIndex;
			}
			
			if(col+1<17 && row+1<mScript.NoOfRows+mScript.NoOfMoves+1000 && tempArray[row+1,col+1]==-99 && mScript.BallObject[row+1,col+1]!=null){
				tempArray[row+1,col+1]=ballIndex;
			}
		}

		if (isReadyToDestroy) {
			for (int i=0; i<(mScript.NoOfRows+mScript.NoOfMoves+1000); i++) {
				for (int j = 0; j < 17; j++) {
					if (tempArray [i, j] == ballIndex) {
						// Fixed balls keep their colour. The struck ball is stamped too, so it is
						// given its own values again.
						if (mScript.BallObject [i, j].name != "FixedBall(Clone)") {
							mScript.BallObject [i, j].GetComponentInChildren<SpriteRenderer> ().sprite = mScript.BallObject[row,col].GetComponentInChildren<SpriteRenderer> ().sprite;
							// Copying the grid value and name along with the sprite keeps the
							// logic grid and name-based lookups such as BallColorValue in step
							// with what is drawn.
							mScript.grid [i, j] = mScript.grid [row, col];
							GameObject effectPartInstance=Instantiate(effectPartObj,mScript.BallObject[i,j].transform.position,Quaternion.identity) as GameObject;
							effectPartInstance.transform.parent=mainObj.transform;
							mScript.BallObject [i, j].gameObject.name = mScript.BallObject[row,col].name;
							// Resetting the marker lets the next call see this cell as free.
							tempArray [i, j] = -99;
							print("After="+mScript.BallObject [i, j]+"value="+mScript.grid[i,j]);
						}
					}
				}
				
			}
			
			// As after any shot, the unlinked check drops balls cut off from the anchor (it reads no
			// colours) and sets checkInt for the end-of-level checks.
			unCheckScript.unlinkCheck (mScript);
			print("Adj Ball Col Changer Pow scr==   "+_UnLinkedBallCheckingScript.checkInt);
			_LevelCompletedScript.gameOver (_UnLinkedBallCheckingScript.checkInt,mScript);
			_LevelFailedScript.gameFailed (_UnLinkedBallCheckingScript.checkInt, mScript);
			_UnLinkedBallCheckingScript.checkInt = 0;

		} 
	}
		
	void CheckingBalls ()
	{
		
	}

}
