/*
 * Finds the group of same-coloured balls connected to a placed ball and pops it when it has at
 * least three members. checkSame flood-fills the __MyScript1 hex grid recursively, marking matches
 * in tempArray and counting them, with colours read from object names through BallColorValue. The
 * outermost call then either destroys every marked ball with star and point effects, a sound and a
 * score flag, or just clears the marks and bumps a miss counter. Both paths end with the
 * unlinked-ball and level checks. Update turns the miss counter into isSideBallReady.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class __CheckingScript : MonoBehaviour
{
	private __MyScript1 mScript;
	private __UnLinkedBallCheckingScript unCheckScript;
	/// <summary>
	/// Group size for the current pass; the count &gt; 2 test reads it as the number of marked
	/// balls, so it must be zero when the outermost call starts.
	/// </summary>
	public int count;
	private bool isReadyToDestroy;
	/// <summary>
	/// Must be true before the top-level checkSame. That call records it as isFirstCall and clears
	/// it, so every recursive call it makes counts as an inner one.
	/// </summary>
	public bool isMainBall;
	public static bool isReadyToFall=false;

	int [,] tempArray=new int[20000,20];
	/// <summary>
	/// Counts non-popping shots starting from 1; Update resets it to 1 when it raises
	/// isSideBallReady.
	/// </summary>
	int sideBallCount;
	public GameObject starParticle;
	public static bool isSideBallReady;
	public GameObject Ten_PointObj;
	// Use this for initialization
	void Start ()
	{
		sideBallCount = 1;
		mScript = GameObject.Find ("MainObject").GetComponent<__MyScript1> ();
		unCheckScript = gameObject.GetComponent<__UnLinkedBallCheckingScript> ();
		
		for (int i=0; i<20000; i++) {
			for (int j=0; j<mScript.RowEven; j++) {
				tempArray [i, j] = -99;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Random.Range with ints excludes the upper bound, so the divisor is 4 or 5 and is redrawn
		// every frame. E.g. after three non-popping shots sideBallCount is 4, which fires on the
		// first frame that draws 4.
		if (sideBallCount % UnityEngine.Random.Range (4, 6) == 0) {
			isSideBallReady=true;
			sideBallCount = 1;	
		}
	}
	
	/// <summary>
	/// ballIndex is the shot ball's colour index and (row, col) is the cell to expand from. Each
	/// neighbour is marked before recursing into it, so no cell is visited twice and the number of
	/// calls is bounded by the group size.
	/// </summary>
	public void checkSame (int ballIndex, int row, int col)
	{

		bool isFirstCall = isMainBall;
		if (isMainBall)
		{
			tempArray [row, col] = ballIndex;
			count++;
			isMainBall = false;
		}
		// Even rows reach their diagonals through col-1 and odd rows through col+1, the same
		// neighbour layout the power scripts use.
		if(row%2==0)
		{
			if (((col - 1) >= 0) && (tempArray [row, col - 1] == -99) && (mScript.BallObject [row, col - 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row, col - 1].name))) {	
				tempArray [row, col - 1] = ballIndex;
				count++;
				checkSame (ballIndex, row, col - 1);
			}
			
			if (((col + 1) < mScript.RowOdd) && (tempArray [row, col + 1] == -99)  && (mScript.BallObject [row, col + 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row, col + 1].name))) {	
				tempArray [row, col + 1] = ballIndex;
				count++;
				checkSame (ballIndex, row, col + 1);
			}
			
			if (((row - 1) >= 0) && (tempArray [row - 1, col] == -99)  && (mScript.BallObject [row - 1, col] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row - 1, col].name))) {	
				tempArray [row - 1, col] = ballIndex;
				count++;
				checkSame (ballIndex, row - 1, col);
			}
			
			if (((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col] == -99)  && (mScript.BallObject [row + 1, col] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row + 1, col].name))) {
				tempArray [row + 1, col] = ballIndex;
				count++;
				checkSame (ballIndex, row + 1, col);
			}
			
			if ((col - 1) >= 0 && (row - 1 >= 0) && (tempArray [row - 1, col - 1] == -99)  && (mScript.BallObject [row - 1, col - 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row - 1, col - 1].name))) {
				tempArray [row - 1, col - 1] = ballIndex;
				count++;
				checkSame (ballIndex, row - 1, col - 1);
			}
			
			if (((col - 1) >= 0) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col - 1] == -99)  && (mScript.BallObject [row + 1, col - 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row + 1, col - 1].name))) {
				tempArray [row + 1, col - 1] = ballIndex;
				count++;
				checkSame (ballIndex, row + 1, col - 1);
			}





		}
		else
		{
			if (((col - 1) >= 0) && (tempArray [row, col - 1] == -99) && (mScript.BallObject [row, col - 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row, col - 1].name))) {	
				tempArray [row, col - 1] = ballIndex;
				count++;
				checkSame (ballIndex, row, col - 1);
			}
			
			if (((col + 1) < mScript.RowOdd) && (tempArray [row, col + 1] == -99)  && (mScript.BallObject [row, col + 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row, col + 1].name))) {	
				tempArray [row, col + 1] = ballIndex;
				count++;
				checkSame (ballIndex, row, col + 1);
			}
			
			if (((row - 1) >= 0) && (tempArray [row - 1, col] == -99)  && (mScript.BallObject [row - 1, col] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row - 1, col].name))) {	
				tempArray [row - 1, col] = ballIndex;
				count++;
				checkSame (ballIndex, row - 1, col);
			}
			
			if (((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col] == -99)  && (mScript.BallObject [row + 1, col] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row + 1, col].name))) {
				tempArray [row + 1, col] = ballIndex;
				count++;
				checkSame (ballIndex, row + 1, col);
			}
			
			
			if (((col + 1) < mScript.RowOdd) && (row - 1) >= 0 && (tempArray [row - 1, col + 1] == -99)  && (mScript.BallObject [row - 1, col + 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row - 1, col + 1].name))) {
				tempArray [row - 1, col + 1] = ballIndex;
				count++;
				checkSame (ballIndex, row - 1, col + 1);
			}
			
			if (((col + 1) < mScript.RowOdd) && ((row + 1) < (mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray [row + 1, col + 1] == -99)  && (mScript.BallObject [row + 1, col + 1] != null) && ballIndex==__BallesColorValueGetScript.BallColorValue((mScript.BallObject [row + 1, col + 1].name))) { 
				tempArray [row + 1, col + 1] = ballIndex;
				count++;
				checkSame (ballIndex, row + 1, col + 1);
			}
			


		}

		// Only the first call goes on from here, once the whole group is marked.
		if (!isFirstCall) return;
		// count covers the whole group, e.g. shot ball plus two same-coloured neighbours gives 3
		// and pops.
		if (count>2)
		{
			isReadyToDestroy = true;		
		}	
		else
		{
			isReadyToDestroy = false;
			sideBallCount++;
		}

		if (isReadyToDestroy)
		{
			
			// The scan covers all 20000 rows and RowOdd columns, so every cell still marked with
			// ballIndex is popped.
			for (int i=0; i<20000; i++) {
				for (int j=0; j<(mScript.RowOdd); j++) {
					if (tempArray [i, j] == ballIndex) {
						GameObject starPartObj=(GameObject)Instantiate(starParticle, mScript.BallObject[i, j].transform.position,transform.rotation);
                        // The colour is set on the third child of the spawned star effect, so that
                        // prefab needs at least three children.
                        starPartObj.transform.GetChild(2).GetComponent<ParticleSystem>().startColor=BallesColorValueGetScript.BallColor((mScript.BallObject[i,j].name));

						GameObject minusOneObj=(GameObject)Instantiate(Ten_PointObj, mScript.BallObject[i, j].transform.position,transform.rotation);
						minusOneObj.GetComponent<TextMesh>().color=BallesColorValueGetScript.BallColor((mScript.BallObject[i,j].name));

						// The slot is nulled and its grid value set to -3 immediately, since
						// Destroy is deferred and later neighbour tests rely on null for empty.
						Destroy (mScript.BallObject [i, j]);
						mScript.BallObject[i, j]=null;
						tempArray [i, j] = -99;
						mScript.grid[i,j]=-3;

					}

				}

			}
			if(LeftPanelScript.isSoundOn)
			{
				GetComponent<AudioSource>().Play();
			}
			__ScoreScript.isReadyProgress=true;
			unCheckScript.unlinkCheck (mScript);
			__LevelCompletedScript.gameOver(__UnLinkedBallCheckingScript.checkInt,mScript);
			__LevelFailedScript.gameFailed(__UnLinkedBallCheckingScript.checkInt,mScript);
			__UnLinkedBallCheckingScript.checkInt=0;



		}
		else
		{
			// A group too small to pop leaves its marks behind, so they are cleared here, e.g. a
			// shot ball touching one match gives count 2, and both marks return to -99.
			for (int i=0; i<20000; i++) {
				for (int j=0; j<(mScript.RowOdd); j++) {
					if (tempArray [i, j] == ballIndex) {
						tempArray [i, j] = -99;

					}
					
				}
				
			}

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
