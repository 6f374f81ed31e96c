/*
 * Removes every ball on the grid whose color value equals ballIndex, whether linked or not.
 * checkSame seeds the given cell, then scans all rows, 17 columns on even rows and 16 on odd, and
 * marks matches in tempArray. It then destroys each marked ball with an effect and empties its
 * grid cell with -3. Last it runs the unlinked-ball and level end checks and resets checkInt.
 */
using UnityEngine;

public class _ColorBombPowScript : MonoBehaviour {

	_MyScript1 mScript;
	_UnLinkedBallCheckingScript unCheckScript;
	private bool isMainBall;
	private bool isReadyToDestroy = true;
	public GameObject effectPartObj;
	GameObject mainObj;
	private int[,] tempArray 	= new int[20000, 20];

	
	void Start () 
	{
		mainObj = GameObject.Find("MainObject");
		mScript = mainObj.GetComponent<_MyScript1>();
		unCheckScript = GameObject.Find("check").GetComponent<_UnLinkedBallCheckingScript>();

		for(int i = 0 ; i < 20000 ; i ++)
		{
			for(int j = 0 ; j < 17 ; j++)
			{
				tempArray[i , j]  = -99;
			}
		}
	}

	void Update () 
	{
		
	}

	public void checkSame(int ballIndex,int row,int col)
	{
		// isMainBall is set just before the test, so the given cell is always marked, whatever its
		// color.
		isMainBall = true;
		if(isMainBall)
		{
			tempArray[row, col] = ballIndex;
			isMainBall = false;
		}

			for(int i = 0 ; i < mScript.NoOfRows + mScript.NoOfMoves + 1000 ; i++)
			{

				if(i % 2 == 0)
				{
					for(int j = 0 ; j < 17 ; j ++)
					{
						if(mScript.BallObject[i,j]  != null && ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[i,j].name))
						{	
							tempArray[i,j] = ballIndex;
						}
					}
				}
				else
				{

					for(int j = 0 ; j < 16 ; j++)
					{
						if( mScript.BallObject[i,j] != null  &&  ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[i,j].name))
						{
							tempArray[i,j] = ballIndex;

						}
					}
				}
			}
		
		
		// isReadyToDestroy starts true and nothing shown changes it, so removal and the end checks
		// run on each call.
		if(isReadyToDestroy == true)
		{
			for(int a = 0 ; a < mScript.NoOfRows + mScript.NoOfMoves + 1000 ; a ++)
			{
				for(int b = 0 ; b < 17 ; b++)
				{
					if(tempArray[a , b] == ballIndex)
					{
						GameObject effectPartInstance = Instantiate(effectPartObj, mScript.BallObject[a, b].transform.position, Quaternion.identity) as GameObject;

						Destroy(mScript.BallObject[a, b]);
						mScript.BallObject[a, b] = null;
						tempArray[a , b ] = -99;
						mScript.grid[ a , b ]= -3;
					}
				}
			}
		

		unCheckScript.unlinkCheck(mScript);
		
		print("Color Blast Pow Script===  " + _UnLinkedBallCheckingScript.checkInt );
		
		_LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt , mScript);
		_LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt,mScript);	
		_UnLinkedBallCheckingScript.checkInt = 0;	
	}
	}
	private void CheckingBalls()
	{
			
	}

}
