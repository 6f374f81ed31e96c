/*
 * Finds and clears groups of same-colored balls on the shared grid held by _MyScript1. A caller
 * sets isMainBall, then calls checkSame to flood-fill outward from the landed ball, marking each
 * linked cell of the same color value in tempArray and adding to count. It then calls
 * destroyMethod with the same ballIndex. With more than two marked balls, destroyMethod removes
 * them with effects and point text; otherwise it only clears the marks and advances sideBallCount,
 * which Update turns into the static isSideBallReady flag. Both paths then run the unlinked-ball
 * check and the level completed and failed checks.
 */
using System;
using UnityEngine;
public class _CheckingScript : MonoBehaviour {
	_MyScript1 mScript;
	_UnLinkedBallCheckingScript unCheckScript;
	public int count;
	public static bool isReadyToFall = false;
	private bool isReadyToDestroy;
	public bool isMainBall;
	private int sideBallCount;
	public static bool isSideBallReady;

	public GameObject starParticle;
	public GameObject Ten_PointObj;

	/// <summary>
	/// Search marks per grid cell: -99 means not yet reached, and any other value is the ballIndex
	/// of the search that claimed it. Start fills only the columns below RowOdd with -99.
	/// </summary>
	private int[,]	tempArray 	= new int[20000 , 20];

	// Use this for initialization
	void Start () 
	{
		isSideBallReady = false;
		isReadyToFall = false;

		// Integer Random.Range leaves out its upper bound, so this is 4 or 5.
		intRangeValueForSideBall = UnityEngine.Random.Range(4, 6);
		sideBallCount = 1 ;
		mScript 		= GameObject.Find("MainObject").GetComponent<_MyScript1>();
		unCheckScript =  gameObject.GetComponent<_UnLinkedBallCheckingScript>();

		for(int i = 0 ; i < 20000 ; i ++)
		{
			for(int j = 0 ; j < mScript.RowOdd ; j++)
			{
				tempArray[i , j]  = -99;
			}
		}
	}

	int intRangeValueForSideBall;

	// Update is called once per frame
	void Update () 
	{
		// sideBallCount starts at 1 and grows by one per failed match. With a value of 4, three
		// misses in a row bring it to 4 and set the flag. A successful match puts it back to 1.
		if(sideBallCount % intRangeValueForSideBall == 0)
		{
			isSideBallReady = true;
			sideBallCount = 1;
		}
	}

	/// <summary>
	/// Recursive depth-first fill. A neighbor is visited only if it is in range, still -99, holds a
	/// ball and has the same color value. It is marked before the recursive call, so no cell is
	/// counted twice.
	/// </summary>
	public void checkSame(int ballIndex,int row,int col)
	{

		if(isMainBall)
		{
			tempArray[row, col] = ballIndex;
			count++;
			isMainBall = false;
		}
		
		// Rows are offset: even rows reach diagonally to column col-1 and odd rows to col+1. From
		// odd row 3, column 4, the diagonal neighbors are (2,5) and (4,5).
		if( row % 2 == 0) 
		{				      
			if(col-1 >=0 && tempArray[row,col-1] == -99 && mScript.BallObject[row,col-1] != null && ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row,col-1].name))
			{
				tempArray[row,col-1] = ballIndex;
				count++;
				checkSame(ballIndex,row,col-1);
			}
			if(col+1 < mScript.RowOdd && tempArray[row,col+1] == -99 && mScript.BallObject[row,col+1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row,col+1].name))
			{
				tempArray[row,col+1] = ballIndex;
				count++;
				checkSame(ballIndex,row,col+1);
			}
			if(row-1 >=0 && tempArray[row-1,col] == -99 && mScript.BallObject[row-1,col] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row-1,col].name))
			{
				tempArray[row-1,col] = ballIndex;
				count++;
				checkSame(ballIndex,row-1,col);
			}
			// The row limit is NoOfRows plus NoOfMoves plus 1000, the same bound that
			// destroyMethod scans.
			if(row+1 < (mScript.NoOfRows+mScript.NoOfMoves)+1000 && tempArray[row+1,col] == -99 && mScript.BallObject[row+1,col] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row+1,col].name))
			{
				tempArray[row+1,col] = ballIndex;
				count++;
				checkSame(ballIndex,row+1,col);
			}				
			
			if(col-1 >= 0 && row-1 >= 0 && tempArray[row-1,col-1] ==-99 && mScript.BallObject[row-1,col-1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row-1,col-1].name))
			{
				tempArray[row-1,col-1] = ballIndex;
				count++;
				checkSame(ballIndex, row-1,col-1);
			}
			if(col-1 >=0 && row+1 < (mScript.NoOfRows+mScript.NoOfMoves)+1000 && tempArray[row+1,col-1] == -99 && mScript.BallObject[row+1,col-1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row+1,col-1].name))
			{
				tempArray[row+1,col-1] = ballIndex;
				count++;
				checkSame(ballIndex, row+1,col-1);
			}
		} 
		else
		{ 
		     
			if(col-1 >= 0 && tempArray[row,col-1] == -99 && mScript.BallObject[row,col-1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row,col-1].name))
			{
				tempArray[row,col-1] = ballIndex;
				count++;	
				checkSame(ballIndex,row,col-1);
			}
			if(col+1 < mScript.RowOdd && tempArray[row,col+1] == -99 && mScript.BallObject[row,col+1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row,col+1].name)) 
			{
				tempArray[row,col+1] = ballIndex;
				count++;
				checkSame(ballIndex,row,col+1);
			}
			if(row-1 >=0 && tempArray[row-1,col] == -99 && mScript.BallObject[row-1,col] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row-1,col].name))
			{					
				tempArray[row-1,col] = ballIndex;
				count++;
				checkSame(ballIndex,row-1,col);
			}
			if(row+1 < (mScript.NoOfRows+mScript.NoOfMoves)+1000  && tempArray[row+1,col] == -99 && mScript.BallObject[row+1,col] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row+1,col].name))
			{
				tempArray[row+1,col] = ballIndex;
				count++;
				checkSame(ballIndex,row+1,col);
			}				
			
			if(col+1 < mScript.RowOdd && row-1>=0 && tempArray[row-1,col+1] == -99 && mScript.BallObject[row-1,col+1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row-1,col+1].name))
			{
				tempArray[row-1,col+1] = ballIndex;
				count++;
				checkSame(ballIndex,row-1,col+1);
			}
			if(col+1 < mScript.RowOdd && row+1 < (mScript.NoOfRows+mScript.NoOfMoves)+1000 && tempArray[row+1,col+1] == -99 && mScript.BallObject[row+1,col+1] != null && ballIndex ==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row+1,col+1].name))
			{
				tempArray[row+1,col+1] = ballIndex;
				count++;
				checkSame(ballIndex,row+1,col+1);
			}
		}
	}

	public void destroyMethod(int ballIndex)
	{
		// Needs at least three marked balls, counting the starting ball when isMainBall seeded it.
		if(count > 2)
		{
			sideBallCount = 1;
			for(int a = 0 ; a < (mScript.NoOfRows+mScript.NoOfMoves)+1000 ; a ++)
			{
				for(int b = 0 ; b < mScript.RowOdd ; b++)
				{
					if(tempArray[a , b] == ballIndex)
					{
						// Each removed ball gets a star effect and a point text, both tinted with
						// its color, and is tallied by name before it is destroyed.
						GameObject starPartObj = Instantiate(starParticle,mScript.BallObject[a, b].transform.position, transform.rotation) as GameObject;
						starPartObj.transform.GetChild(2).GetComponent<ParticleSystem>().startColor = BallesColorValueGetScript.BallColor(mScript.BallObject[a,b].name);
						        
						_DestroyedBallCountScript._DestBallCount(mScript.BallObject[a, b]);
						        
						//- Showing ten point text animation.
						GameObject	tenPointObj		=	Instantiate(Ten_PointObj,mScript.BallObject[a, b].transform.position,transform.rotation) as GameObject;
						tenPointObj.GetComponent <TextMesh>().color	=	BallesColorValueGetScript.BallColor(mScript.BallObject[a,b].name);
						        
						Destroy(mScript.BallObject[a, b]);
						mScript.BallObject[a, b] = null;
						tempArray[a , b ] = -99;
						// A negative grid value marks the cell empty; the counters in
						// _CurrentRowChecking only count cells holding zero or more.
						mScript.grid[ a , b ]= -3;
					}
				}
			}

			//- If the sound is on, play the destroy sound.
			if(LeftPanelScript.isSoundOn)
			{
				GetComponent<AudioSource>().Play();
			}
			_ScoreScript.isReadyProgress = true;

			//- Instantiating the falling balls behavior.
			unCheckScript.unlinkCheck(mScript);

			print("If Check int Value::" + _UnLinkedBallCheckingScript.checkInt);
			_LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt , mScript);
			_LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt,mScript);
			// Both end checks read checkInt as unlinkCheck left it, so it is reset to 0 only after
			// both have run.
			_UnLinkedBallCheckingScript.checkInt = 0;
		}
		else
		{
			// A miss moves sideBallCount toward the next side-ball release, which Update checks.
			sideBallCount ++;

			// Balls are not the part of same colored balls.
			for(int a = 0 ; a < (mScript.NoOfRows+mScript.NoOfMoves)+1000 ; a ++)
			{
				for(int b = 0 ; b < mScript.RowOdd ; b++)
				{
					if(tempArray[a , b] == ballIndex)
					{
						// Resetting this index value to "-99" marks it as unchecked for the next search.
						tempArray[a , b] = -99;
					}
				}
			}
			
			// Runs even when nothing was removed, so the end checks happen after every call.
			unCheckScript.unlinkCheck(mScript);
			print("Else Check int Value::== " + _UnLinkedBallCheckingScript.checkInt);
			_LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt , mScript);
			_LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt,mScript);
			_UnLinkedBallCheckingScript.checkInt = 0;
		}
	}
}
