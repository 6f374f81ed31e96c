/*
 * Recolours the ball at a grid cell and its immediate neighbours to match it, working on the
 * shared __MyScript1 grid. checkSame marks the centre and each occupied one of its six hex-grid
 * neighbours in tempArray with ballIndex. A scan then copies the centre's sprite, grid value and
 * object name onto every marked non-fixed ball and spawns effectPartObj there. Afterwards it runs
 * the unlinked-ball check and both level-end checks. Only one ring of neighbours is reached; there
 * is no flood fill.
 */
using UnityEngine;
using UnityEngine.UI;
public class __AdjecentBallColorChangerPowerScript : MonoBehaviour
{
	private __MyScript1 mScript;
	private __UnLinkedBallCheckingScript unCheckScript;
	GameObject mainObj;
	public GameObject effectPartObj;
	/// <summary>
	/// Work grid of marks: -99 means unmarked, and any other value means the cell was picked up in
	/// the current call. The scan puts each marked cell back to -99, so the next call starts clear.
	/// </summary>
	int[,] tempArray=new int[20000,20];
	bool isReadyToDestroy=true;
	bool isMainBall=true;
	// Use this for initialization
	void Start ()
	{
		// These lookups need scene objects named "MainObject" and "_check" carrying the named
		// components; otherwise the GetComponent calls on a null result throw.
		mainObj = GameObject.Find ("MainObject");
		mScript = mainObj.GetComponent<__MyScript1> ();
		unCheckScript = GameObject.Find ("_check").GetComponent<__UnLinkedBallCheckingScript> ();
		for (int i=0; i<20000; i++) {
			for (int j=0; j<(17); j++) {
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
		

		isMainBall = true;
		if (isMainBall)
		{
			tempArray [row, col] = ballIndex;
			isMainBall = false;
			print("throwObj="+mScript.BallObject[row,col]+"value="+mScript.grid[row,col]);

		}
		// Even rows take their diagonal neighbours from col-1 and odd rows from col+1; the right
		// bound in this file is 17 columns.
		if(row%2==0)
		{
			if (((col - 1) >= 0) && (tempArray [row, col - 1] == -99) && (mScript.BallObject [row, col - 1] != null) ) {	
				tempArray [row, col - 1] = ballIndex;
			}
			
			if (((col + 1) <(17)) && (tempArray [row, col + 1] == -99)  && (mScript.BallObject [row, col + 1] != null) ) {	
				tempArray [row, col + 1] = ballIndex;
			}
			
			if (((row - 1) >= 0) && (tempArray [row - 1, col] == -99)  && (mScript.BallObject [row - 1, col] != null) ) {	
				tempArray [row - 1, col] = ballIndex;
			}
			
			if (((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col] == -99)  && (mScript.BallObject [row + 1, col] != null) ) {
				tempArray [row + 1, col] = ballIndex;
			}
			
			if ((col - 1) >= 0 && (row - 1 >= 0) && (tempArray [row - 1, col - 1] == -99)  && (mScript.BallObject [row - 1, col - 1] != null) ) {
				tempArray [row - 1, col - 1] = ballIndex;
			}
			
			if (((col - 1) >= 0) && ((row + 1) <(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col - 1] == -99)  && (mScript.BallObject [row + 1, col - 1] != null) ) {
				tempArray [row + 1, col - 1] = ballIndex;
			}
		}
		else
		{
			if (((col - 1) >= 0) && (tempArray [row, col - 1] == -99) && (mScript.BallObject [row, col - 1] != null) ) {	
				tempArray [row, col - 1] = ballIndex;
			}
			
			if (((col + 1) < (17)) && (tempArray [row, col + 1] == -99)  && (mScript.BallObject [row, col + 1] != null) ) {	
				tempArray [row, col + 1] = ballIndex;
			}
			
			if (((row - 1) >= 0) && (tempArray [row - 1, col] == -99)  && (mScript.BallObject [row - 1, col] != null) ) {	
				tempArray [row - 1, col] = ballIndex;
			}
			
			if (((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col] == -99)  && (mScript.BallObject [row + 1, col] != null) ) {
				tempArray [row + 1, col] = ballIndex;
			}
			
			
			if (((col + 1) <(17)) && (row - 1) >= 0 && (tempArray [row - 1, col + 1] == -99)  && (mScript.BallObject [row - 1, col + 1] != null) ) {
				tempArray [row - 1, col + 1] = ballIndex;
			}
			
			if (((col + 1) < (17)) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col + 1] == -99)  && (mScript.BallObject [row + 1, col + 1] != null) ) {
				tempArray [row + 1, col + 1] = ballIndex;
			}
		}

		if(isReadyToDestroy)
		{
			for (int i=0; i<(mScript.NoOfRows+mScript.NoOfMoves+1000); i++) {
				for (int j=0; j<(17); j++) {
					if (tempArray [i, j] == ballIndex &&(mScript.BallObject [i, j].name != "FixedBall(Clone)")) {
						mScript.BallObject[i, j].GetComponentInChildren<SpriteRenderer>().sprite=mScript.BallObject[row,col].GetComponentInChildren<SpriteRenderer>().sprite;
						mScript.grid[i,j]=mScript.grid[row,col];
						GameObject throwObj=Instantiate(effectPartObj,mScript.BallObject [i, j].transform.position ,Quaternion.identity)as GameObject;
						throwObj.transform.parent=mainObj.transform;
						// The name is copied because colour matches are decided from the object
						// name through BallColorValue, so a recoloured ball then counts as the
						// centre's colour.
						mScript.BallObject[i, j].gameObject.name=mScript.BallObject[row,col].name;
						tempArray [i, j] = -99;
						print("After="+mScript.BallObject[i,j]+"value="+mScript.grid[i,j]);
					}
				}
			}

			// The static checkInt is passed to both level checks after unlinkCheck and then
			// zeroed, so the next shot does not carry this one's value over.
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
