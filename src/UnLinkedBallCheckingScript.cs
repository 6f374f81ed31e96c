/*
 * Finds balls no longer attached to the top row of a staggered grid and makes them fall.
 * unlinkCheck fills tempArray with -99, then flood-fills through checkSame from each occupied
 * column of row 0, stamping every reached cell with 11. Any non-null ball left unstamped gets
 * FallingEffectsScript unless its BallsCheckerValue.upTouchInt is 1, and its MyScript1 slots are
 * cleared (BallObject set to null, grid set to -4). Even rows hold 8 columns and odd rows 7, and
 * the neighbour offsets differ by row parity. The static checkInt records the deepest row any
 * flood has touched.
 */
using UnityEngine;

public class UnLinkedBallCheckingScript : MonoBehaviour {
	/// <summary>
	/// Number of cells newly stamped by checkSame; it only ever grows in this class, so it sums
	/// over every flood run.
	/// </summary>
	public int count;
	[HideInInspector]
	public bool isMainBall=false;
	/// <summary>
	/// Highest row index reached by any flood fill; it is static, shared by all instances, and only
	/// raised here.
	/// </summary>
	public static int checkInt=0;
	private int tempcheckInt=0;
	private GameObject mainObject;
	/// <summary>
	/// Per-cell visit stamp: -99 means unvisited, and any other value is the ballIndex of the flood
	/// that reached it.
	/// </summary>
	private int[,] tempArray=new int[20000,8];
	public static bool isReadyTofall=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void unlinkCheck(MyScript1 mScript)
	{				
		// The reset must cover every row that the later scan and checkSame read, otherwise stamps
		// from the previous call would mark detached balls as connected.
		for (int p=0; p<mScript.NoOfRows+mScript.NoOfMoves+1000; p++) 
		{
			if(p%2==0)
			{
				for(int j=0; j<8; j++) 
				{
					tempArray[p,j]=-99;
				}

			}
			else 
			{
				for(int j=0; j<7; j++) 
				{
					tempArray[p,j]=-99;
				}
			}
		}

		for(int e=0; e<8; e++) 
		{
			int row=0;				
			// Every occupied cell in row 0 seeds a flood; the seed itself is stamped only when
			// isMainBall is set or when a neighbour's recursion steps back onto it.
			if(mScript.grid[row,e]>=0)
			{
				checkSame(11,row,e,mScript);


			}

			}

			for (int p=0; p<mScript.NoOfRows+mScript.NoOfMoves+1000; p++) 
			{
				if(p%2==0)
				{	
					for(int q=0; q<8; q++) 
					{
						if(tempArray[p,q]!=11 && mScript.BallObject[p,q]!=null)
						{
						// A ball whose upTouchInt equals 1 is kept in place even though no flood
						// reached it.
						if(mScript.BallObject[p,q].GetComponent<BallsCheckerValue>().upTouchInt!=1)
						{
						mScript.BallObject[p,q].AddComponent<FallingEffectsScript>();
						mScript.BallObject[p,q]=null;	
						mScript.grid[p,q]=-4;	
						}
						}
					}


				}
				else 
				{
					for(int q=0; q<7; q++) 
					{
						if(tempArray[p,q]!=11 && mScript.BallObject[p,q] !=null)
						{
						if(mScript.BallObject[p,q].GetComponent<BallsCheckerValue>().upTouchInt!=1)
						{
						mScript.BallObject[p,q].AddComponent<FallingEffectsScript>();
						mScript.BallObject[p,q]=null;
						mScript.grid[p,q]=-4;	
						}
						}
					}
				}
			}
			
		}

	/// <summary>
	/// Depth-first flood fill: each unvisited neighbour holding a ball is stamped before recursing
	/// into it, so a cell is entered at most once per run. Example: from even row 0, column 3, the
	/// lower neighbours are (1,3) and (1,2); from odd row 1, column 3, they are (2,3) and (2,4).
	/// </summary>
	public void checkSame(int ballIndex, int row, int col, MyScript1 mScript)
	{ 
		// isMainBall stamps the starting cell and is then cleared, so it applies to a single call.
		if(isMainBall)
		{
			tempArray[row,col]= ballIndex;
			if(row>checkInt)
			{				
				checkInt=row;
			}
			isMainBall=false;
		}

		if(row%2==0)
		{
			if(col-1>=0)
			{			
				if(tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1]!=null)
				{	


					tempArray[row,col-1]=ballIndex;
					count=count+1;
					if(row>checkInt)
					{						
						checkInt=row;
					}

					checkSame(ballIndex,row,col-1,mScript);
				}
			}

			if(col+1<8)
			{
				if(tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1]!=null)
				{
					tempArray[row,col+1]=ballIndex;
					count=count+1;
					if(row>checkInt)
					{					
						checkInt=row;
					}
					checkSame(ballIndex,row,col+1,mScript);
				}					
			}

			if(row-1>=0)
			{
				if(tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col]!=null)
				{
					tempArray[row-1,col]=ballIndex;
					count=count+1;
					if(row-1>checkInt)
					{				
						checkInt=row-1;
					}
					checkSame(ballIndex,row-1,col,mScript);
				}
			}	

			if(row+1 < mScript.NoOfRows+mScript.NoOfMoves+1000)
			{
				if(tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col]!=null)
				{
					tempArray[row+1,col]=ballIndex;
					count=count+1;
					if(row+1>checkInt)
					{					
						checkInt=row+1;
					}
					checkSame(ballIndex,row+1,col,mScript);
				}
			}




			if(col-1>=0 && row-1>=0)
			{				
				if(tempArray[row-1,col-1]==-99 && mScript.BallObject[row-1,col-1] !=null)
				{
					tempArray[row-1,col-1]=ballIndex;
					count=count+1;
					if(row-1>checkInt)
					{	
						checkInt=row-1;					
					}
					checkSame(ballIndex,row-1,col-1,mScript);
				}
			}

			if(col-1>=0 && row+1 < mScript.NoOfRows+mScript.NoOfMoves+1000)
			{				
				if(tempArray[row+1,col-1]==-99 && mScript.BallObject[row+1,col-1] !=null)
				{
					tempArray[row+1,col-1]=ballIndex;
					count=count+1;
					if(row+1>checkInt)
					{					
						checkInt=row+1;
					}
					checkSame(ballIndex,row+1,col-1,mScript);
				}
			}
		}			

		else
		{

			if(col-1>=0)
			{			
				if(tempArray[row,col-1]==-99 && mScript.BallObject[row,col-1]!=null)
				{
					tempArray[row,col-1]=ballIndex;
					count=count+1;
					if(row>checkInt)
					{					
						checkInt=row;
					}
					checkSame(ballIndex,row,col-1,mScript);
				}
			}

			if(col+1<8 )
			{
				if(tempArray[row,col+1]==-99 && mScript.BallObject[row,col+1]!=null)
				{
					tempArray[row,col+1]=ballIndex;
					count=count+1;
					if(row>checkInt)
					{					
						checkInt=row;
					}
					checkSame(ballIndex,row,col+1,mScript);
				}					
			}

			if(row-1>=0)
			{
				if(tempArray[row-1,col]==-99 && mScript.BallObject[row-1,col]!=null)
				{
					tempArray[row-1,col]=ballIndex;
					count=count+1;
					if(row-1>checkInt)
					{					
						checkInt=row-1;
					}
					checkSame(ballIndex,row-1,col,mScript);
				}
			}	

			if(row+1 <mScript.NoOfRows+mScript.NoOfMoves+1000 )
			{
				if(tempArray[row+1,col]==-99 && mScript.BallObject[row+1,col]!=null)
				{
					tempArray[row+1,col]=ballIndex;
					count=count+1;
					if(row+1>checkInt)
					{					
						checkInt=row+1;
					}
					checkSame(ballIndex,row+1,col,mScript);
				}
			}

			if(col+1<8 && row-1>=0)
			{				
				if(tempArray[row-1,col+1]==-99 && mScript.BallObject[row-1,col+1] !=null)
				{
					tempArray[row-1,col+1]=ballIndex;
					count=count+1;
					if(row-1>checkInt)
					{					
						checkInt=row-1;
					}
					checkSame(ballIndex,row-1,col+1,mScript);
				}
			}

			if(col+1<8 && row+1 < mScript.NoOfRows+mScript.NoOfMoves+1000)
			{				
				if(tempArray[row+1,col+1]==-99 && mScript.BallObject[row+1,col+1] !=null)
				{
					tempArray[row+1,col+1]=ballIndex;
					count=count+1;
					if(row+1>checkInt)
					{				
						checkInt=row+1;
					}
					checkSame(ballIndex,row+1,col+1,mScript);
				}
			}
		}
	}

	void OnCollisionStay(Collision other)
	{		




	}




}
