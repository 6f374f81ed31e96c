/*
 * Clears every ball in the struck ball's row. checkSame spawns an effect across the row, stamps
 * each occupied cell of that row with ballIndex in a private marker grid, then sweeps the grid to
 * destroy the stamped balls and set their grid cells to -3. It then runs the shared unlinked-ball
 * check and the level completed and failed checks, and zeroes the static checkInt so the next shot
 * counts from zero.
 */
using UnityEngine;

public class RowDestroyerPowerScript : MonoBehaviour
{
	MyScript1 mScript;
	/// <summary>
	/// Marker grid: -99 means unmarked, and a cell holding the current ballIndex is queued for
	/// removal. Start fills the first 20 columns of every row with -99.
	/// </summary>
	int[,] tempArray = new int[20000,20];
	private UnLinkedBallCheckingScript unCheckScript;
	private bool isReadyToDestroy = true;
	private bool isMainBall;
	public GameObject powerAnim;
	GameObject mainObj;

	// Use this for initialization
	void Start ()
	{
		mainObj = GameObject.Find ("MainObject");
		mScript = mainObj.GetComponent<MyScript1> ();
		unCheckScript = GameObject.Find ("check").GetComponent<UnLinkedBallCheckingScript> ();
		for (int i=0; i<20000; i++) {
			for(int j=0;j<20;j++)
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

		// The effect is centred at x 0 at the row's height, placed at z -3, and parented to
		// MainObject.
		GameObject powerEffectInstance= Instantiate(powerAnim,new Vector3(0f,mScript.BallObject[row,col].transform.position.y,-3f),Quaternion.Euler(new Vector3(-90f,0f,0f))) as GameObject;
		powerEffectInstance.transform.parent=mainObj.transform;

		if (isMainBall) {
				tempArray [row, col] = ballIndex;
				isMainBall = false;
		}

		// Even rows span 8 columns and odd rows 7, so row 4 stamps columns 0 to 7 and row 5 stamps
		// columns 0 to 6.
		if(row%2==0)
		{
			for(int j = 0; j<8;j++)
			{
				if(tempArray[row,j] == -99 && mScript.BallObject[row,j]!=null)
				{
					tempArray[row,j] = ballIndex;
				}
			}
		}
		
		else
		{
			
			for(int j = 0; j<7;j++)
			{
				if(tempArray[row,j] == -99 && mScript.BallObject[row,j]!=null)
				{
					tempArray[row,j] = ballIndex;
				}
			}
				
		}


		if (isReadyToDestroy) {
				// The sweep covers rows up to NoOfRows+NoOfMoves+1000 and resets each cleared cell
				// to -99, so later calls see it as free.
				for (int i=0; i<(mScript.NoOfRows+mScript.NoOfMoves+1000); i++) {
						for (int j = 0; j < 8; j++) {
								if (tempArray [i, j] == ballIndex) {
										Destroy (mScript.BallObject [i, j]);
										mScript.BallObject [i, j] = null;
										tempArray [i, j] = -99;
										mScript.grid [i, j] = -3;
								}
					
						}
				
				}
				unCheckScript.unlinkCheck (mScript);
				LevelCompletedScript.gameOver (UnLinkedBallCheckingScript.checkInt, mScript);
				LevelFailedScript.gameFailed (UnLinkedBallCheckingScript.checkInt, mScript);
				UnLinkedBallCheckingScript.checkInt = 0;
		}
		else {		
				for (int i=0; i<(mScript.NoOfRows+mScript.NoOfMoves+1000); i++) {
						for (int j = 0; j < 8; j++) {
								if (tempArray [i, j] == ballIndex) {
										tempArray [i, j] = -99;
						
								}
					
						}
				
				}
		
				unCheckScript.unlinkCheck (mScript);
				LevelCompletedScript.gameOver (UnLinkedBallCheckingScript.checkInt, mScript);
				LevelFailedScript.gameFailed (UnLinkedBallCheckingScript.checkInt, mScript);
				UnLinkedBallCheckingScript.checkInt = 0;
		}
			
	}

		
	void CheckingBalls ()
	{

	}
}
