/*
 * Scans the ball grid held by __MyScript1 to find the highest occupied row, count the occupied
 * cells, and choose the next ball color. Even rows span RowOdd columns and odd rows span RowEven
 * columns. A cell counts as filled when its grid value is 0 or more. RowCountMethod must run
 * before BallToInst, because it rebuilds the shared throwBall list that BallToInst draws from.
 */
using UnityEngine;
using System.Collections.Generic;

public class __CurrentRowChecking : MonoBehaviour {

	private __MyScript1 mScript;
	/// <summary>
	/// Highest occupied row index found by the last RowCountMethod call. It is not reset there, so
	/// a fully empty grid returns the previous value.
	/// </summary>
	public static int RowCount = 0;
	public static int BallCount = 0;
	/// <summary>
	/// Distinct color values still on the board. Value 8 is removed after every add, so it never
	/// stays in the list.
	/// </summary>
	public static List<int> throwBall=new List<int>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	//------------------<<< Highest Count Of Rows >>>-----------------------------
	public static int RowCountMethod(__MyScript1 mScript)
	{
		throwBall.Clear();
		// The row bound goes 1000 past NoOfRows + NoOfMoves, so the grid arrays must have at least
		// that many rows.
		for(int i=0;i<mScript.NoOfRows + mScript.NoOfMoves + 1000;i++)
		{
			if(i%2==0)
			{
				for(int j=0;j<mScript.RowOdd;j++)
				{
					// Even rows test the BallObject slot, while odd rows test the grid value.
					if(mScript.BallObject[i,j] != null)
					{
						// Rows are visited in ascending order, so the last match leaves RowCount
						// at the highest occupied row.
						RowCount = i;
						if(! throwBall.Contains(mScript.grid[i,j]))
						{
							throwBall.Add(mScript.grid[i,j]);
							throwBall.Remove(8);
						}
					}
				}
			}
			else
			{
				for(int j=0;j<mScript.RowEven;j++)
				{
					if(mScript.grid[i,j] >= 0)
					{
						RowCount = i;
						if(! throwBall.Contains(mScript.grid[i,j]))
						{
							throwBall.Add(mScript.grid[i,j]);
							throwBall.Remove(8);
						}
					}
				}
			}
		}
		return RowCount;
	}
	//---------------------------<<< End >>>---------------------------------
	
	//--------------<<< Ball Total Count For Ball >>>-----------------
	public static int BallCountMethod(__MyScript1 mScript)
	{
		BallCount = 0;
		for(int i=0;i<mScript.NoOfRows + mScript.NoOfMoves + 1000;i++)
		{
			if(i%2==0)
			{
				for(int j=0;j<mScript.RowOdd;j++)
				{
					if(mScript.grid[i,j] >= 0)
					{
						BallCount ++;
					}
				}
			}
			else
			{
				for(int j=0;j<mScript.RowEven;j++)
				{
					if(mScript.grid[i,j] >= 0)
					{
						BallCount ++;
					}
				}
			}
		}
		
		return BallCount;
	}
	
	/// <summary>
	/// The int overload of Random.Range excludes its upper bound, so the fallback gives 0 to 6.
	/// </summary>
	public static int BallToInst()
	{
		if(throwBall.Count>0)
		{
			int rand=Random.Range(0,throwBall.Count);
			
			return throwBall[rand];
		}
		else
		{
			
			return Random.Range(0,7);
		}
		
	}
	//---------------<<< End >>>-------------------------------
}
