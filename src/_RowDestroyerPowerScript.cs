using UnityEngine;

/// <summary>
/// Clears a horizontal run of balls: floods left and right along one row from the hit ball, then
/// destroys what it marked and re-runs the unlinked-ball check.
/// </summary>
public class _RowDestroyerPowerScript : MonoBehaviour {
	
	private _MyScript1 mScript;
	private _UnLinkedBallCheckingScript unCheckScript;
	private int [,] tempArray = new int[20000,20];
	bool isMainBall = false;
	private bool isReadyToDestroy = true;
	public GameObject effectPartObj;
	private GameObject mainObj;
	
	
	// Use this for initialization
	void Start () {
		mainObj = GameObject.Find ("MainObject");
		mScript = mainObj.GetComponent<_MyScript1> ();
		unCheckScript = GameObject.Find("check").GetComponent<_UnLinkedBallCheckingScript>();
		// Every slot starts at -99, the "unvisited" mark that checkSame tests for, in all the RowOdd
		// columns that it and the destroy loop reach.
		for (int a =0; a < 20000 ; a++) {
			for (int b = 0; b < mScript.RowOdd ; b++) {
				tempArray[a,b] = -99;
			}
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Flood stays within one row because it only steps to col-1 and col+1; each ball reached is
	/// tagged with ballIndex before recursing, so no slot is visited twice.
	/// </summary>
	public void checkSame(int ballIndex,int row, int col){
		GameObject effectPart = Instantiate (effectPartObj, new Vector3 (0, mScript.BallObject[row,col].transform.position.y, -3), Quaternion.Euler(new Vector3(-90,0,0)))as GameObject;
		effectPart.transform.parent = mainObj.transform;
		// A recursive call finds its cell marked already; only the first call, once the whole run
		// is marked, goes on past the flood to destroy it and run the level checks.
		bool isFirstCall = tempArray[row,col] == -99;
		isMainBall = true;
		if (isMainBall) {
			tempArray[row,col] = ballIndex;
			isMainBall = false;
		}
		if (row%2 == 0) {
						if (col - 1 >= 0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1] != null ) {
								tempArray[row,col - 1] = ballIndex;
								checkSame (ballIndex,row, col - 1);
						}
			
						if (col + 1 < mScript.RowOdd && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1] != null) {
								tempArray[row,col + 1] = ballIndex;
								checkSame (ballIndex,row, col + 1);
						}
			
						

						
				} else {
						if (col - 1 >= 0 && tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1] != null) {
								tempArray[row,col - 1] = ballIndex;
								checkSame (ballIndex,row, col - 1);
						}
			
						if (col + 1 < mScript.RowOdd && tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1] != null) {
								tempArray[row,col + 1] = ballIndex;
								checkSame (ballIndex,row, col + 1);
						}
			
					
						

				}


		if (!isFirstCall) {
			return;
		}
		// Both branches clear the marks back to -99 so the next call starts from a clean array;
		// only this branch also destroys the balls and sets their grid slots to -3.
		if (isReadyToDestroy) {
			for (int a =0; a < mScript.NoOfRows+mScript.NoOfMoves+1000 ; a++) {
				for (int b = 0; b < mScript.RowOdd ; b++) {
					if(tempArray[a,b]==ballIndex){
						Destroy(mScript.BallObject[a,b]);
						mScript.BallObject[a,b]=null;
						tempArray[a,b] = -99;
						mScript.grid[a,b] = -3;							
					}
				}
			}
			// Order matters: unlinkCheck sets checkInt, the completed and failed checks read it,
			// and only then is it reset to 0.
			unCheckScript.unlinkCheck(mScript);
			_LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt,mScript);
			_LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt,mScript);
			_UnLinkedBallCheckingScript.checkInt = 0;

		} else {
			for (int a =0; a < mScript.NoOfRows+mScript.NoOfMoves+1000 ; a++) {
				for (int b = 0; b < mScript.RowOdd ; b++) {
					if(tempArray[a,b]==ballIndex){
						tempArray[a,b] = -99;							
					}
				}
			}
			unCheckScript.unlinkCheck(mScript);
			_LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt,mScript);
			_LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt,mScript);
			_UnLinkedBallCheckingScript.checkInt = 0;
		}
				
			
					
	}
	
	private void CheckingBalls(){
		
		
		
		
	}
}
