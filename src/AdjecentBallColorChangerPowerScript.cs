/*
 * Recolors the balls next to a chosen grid cell so that they match that cell. checkSame writes
 * ballIndex into tempArray at the center cell and at each of its up to six neighbours that holds a
 * ball. It then scans the marked cells, copying the center ball's sprite, grid value and name to
 * each one, spawning a ring effect parented to MainObject, and resetting the mark. After the scan
 * it runs the level-complete and level-failed checks. Start must run before checkSame so that the
 * MyScript1 reference and the -99 marks are in place.
 */
using UnityEngine;

public class AdjecentBallColorChangerPowerScript : MonoBehaviour {

	MyScript1 mScript;
	UnLinkedBallCheckingScript unCheckScript;
	/// <summary>
	/// Marks are indexed by [row,col]: a cell equal to the current ballIndex is queued for
	/// recoloring, and -99 means unmarked; only columns 0 to 7 are read or written.
	/// </summary>
	private int[,] tempArray = new int[20000,20];
	bool isReadyToDestroy=true;
	GameObject mainObj;
	public GameObject adjecentColRingPart;

	bool isMainBall=true;
	// Use this for initialization
	void Start () {
		mainObj=GameObject.Find("MainObject");
		mScript=mainObj.GetComponent<MyScript1>();
		unCheckScript=GameObject.Find("check").GetComponent<UnLinkedBallCheckingScript>();
	
		for(int r = 0; r < 20000; ++r)
		{
			for(int c = 0; c <8; ++c)
			{
				tempArray[r,c]=-99;
				// -99 marks an unmarked cell
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// ballIndex must differ from -99, because that value means unmarked and the scan would never
	/// match it.
	/// </summary>
	public void checkSame(int ballIndex,int row, int col){
		isMainBall=true;

		if(isMainBall){
			tempArray[row,col]=ballIndex;
			isMainBall=false;
			print ("throwObj="+ mScript.BallObject[row,col]+
		            "value="+mScript.grid[row,col]);
			
		}
	
       // Rows are offset: even rows take their diagonal neighbours from column col-1 and odd rows
       // from col+1. For example, (2,3) checks (1,2) and (3,2), while (3,3) checks (2,4) and
       // (4,4).
       if((row%2)==0){
			if(((col-1)>=0) && (tempArray[row,col-1]==-99)){
				if(mScript.BallObject[row,col-1]!=null){
					tempArray[row,col-1]=ballIndex;
				}
			}
			if(((col+1)<8) && (tempArray[row,(col+1)]==-99)){
				if(mScript.BallObject[row,col+1]!=null){
					tempArray[row,col+1]=ballIndex;
				}
			}
			if(((row-1)>=0) && (tempArray[(row-1),col]==-99)){
				if(mScript.BallObject[row-1,col]!=null){
					tempArray[row-1,col]=ballIndex;
				}
			}
			// The lower row limit is NoOfRows+NoOfMoves+1000, the same bound the scan below uses.
			if(((row+1)<(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray[(row+1),col]==-99)){
				if(mScript.BallObject[row+1,col]!=null){
					tempArray[row+1,col]=ballIndex;
				}
			}
			if(((col-1)>=0) && ((row-1)>=0) && (tempArray[(row-1),col-1]==-99)){
				if(mScript.BallObject[row-1,col-1]!=null){
					tempArray[row-1,col-1]=ballIndex;
				}
			}
			if(((col-1)>=0) && ((row+1)<(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray[(row+1),col-1]==-99)){
				if(mScript.BallObject[row+1,col-1]!=null){
					tempArray[row+1,col-1]=ballIndex;
				}
			}
		}else{
			if(((col-1)>=0) && (tempArray[row,col-1]==-99)){
				if(mScript.BallObject[row,col-1]!=null){
					tempArray[row,col-1]=ballIndex;
				}
			}
			if(((col+1)<8) && (tempArray[row,col+1]==-99)){
				if(mScript.BallObject[row,col+1]!=null){
					tempArray[row,col+1]=ballIndex;
				}
			}
			if(((row-1)>=0) && (tempArray[row-1,col]==-99)){
				if(mScript.BallObject[row-1,col]!=null){
					tempArray[row-1,col]=ballIndex;
				}
			}
			if(((row+1)<(mScript.NoOfRows+mScript.NoOfMoves+1000)) && (tempArray[row+1,col]==-99)){
				if(mScript.BallObject[row+1,col]!=null){
					tempArray[row+1,col]=ballIndex;
				}
			}
			if(((row-1)>=0) && ((col+1)<8) && (tempArray[(row-1),(col+1)]==-99)){
				if(mScript.BallObject[row-1,col+1]!=null){
					tempArray[row-1,col+1]=ballIndex;
				}
			}
			if(((row+1)<(mScript.NoOfRows+mScript.NoOfMoves+1000) && ((col+1)<8)) && (tempArray[(row+1),(col+1)]==-99)){
				if(mScript.BallObject[row+1,col+1]!=null){
					tempArray[row+1,col+1]=ballIndex;
				}
			}
		}
		// The scan also matches the center cell, which copies its own values onto itself.
		// Resetting each match to -99 leaves tempArray clean for the next call.
		if(isReadyToDestroy){
			for(int r = 0; r < (mScript.NoOfRows+mScript.NoOfMoves+1000); ++r)
			{
				for(int c = 0; c <8; ++c)
				{
					
					if(tempArray[r,c]==ballIndex){
						mScript.BallObject[r,c].GetComponentInChildren<SpriteRenderer>().sprite
							=mScript.BallObject[row,col].GetComponentInChildren<SpriteRenderer>().sprite;
						mScript.grid[r,c]=mScript.grid[row,col];
						GameObject o = (GameObject)Instantiate(adjecentColRingPart, mScript. BallObject[r, c].transform.position,Quaternion.identity);
						o.transform.parent=mainObj.transform;
						mScript. BallObject[r,c].gameObject.name=mScript.BallObject[row,col].name;
						tempArray[r,c]=-99;
						
						print("After="+mScript.BallObject[r,c]+
						       "value="+mScript.grid[r,c]);
					}
				}
			}
			// The win and loss checks run after every recolor.
			LevelCompletedScript.gameOver(UnLinkedBallCheckingScript.checkInt, mScript);
			LevelFailedScript.gameFailed(UnLinkedBallCheckingScript.checkInt,mScript);
		}
	}

	void CheckingBalls(){
		
	}
}
