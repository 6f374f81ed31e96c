/*
 * Scans MyScript1.grid, where even rows are 8 cells wide and odd rows 7, and treats any value of 0
 * or more as an occupied cell. RowCountMethod returns the last occupied row and refills throwBall
 * with the distinct values it finds. BallCountMethod counts occupied cells. BallToInst picks from
 * throwBall, so its choice reflects the grid as of the last RowCountMethod call.
 */
using UnityEngine;
using System.Collections.Generic;


public class CurrentRowChecking : MonoBehaviour
{
	private MyScript1 mScript;
	public static int RowCount = 0;
	public static int BallCount = 0;
	public static List<int> throwBall = new List<int>();
	void Start()
	{

	}
	
	void Update()
	{
	
	}
	public static int RowCountMethod(MyScript1 mScript)
	{
        // The list is cleared first so it holds only values present now.
        throwBall.Clear();
		for(int i =0; i < mScript.NoOfRows + mScript.NoOfMoves + 1000; i++)
		{
			if (i % 2 == 0)
			{
				for (int j = 0; j < 8; j++)
				{
					if (mScript.grid[i, j] >= 0)
						{
							// Later rows overwrite this value, so if cells are occupied only in
							// rows 0 to 4, the method returns 4.
							RowCount = i;

                        if (!throwBall.Contains(mScript.grid[i, j]))
                        {
                            throwBall.Add(mScript.grid[i, j]);
                        }
						}
					}
			}
			else
			{
				for (int j = 0; j < 7; j++)
				{
					if (mScript.grid[i, j] >= 0)
						{
							RowCount = i;

                        if (!throwBall.Contains(mScript.grid[i, j]))
                        {
                            throwBall.Add(mScript.grid[i, j]);
                        }
                        }
					}
			}
		}

		// RowCount is not reset, so an empty grid returns the value from the previous call.
		return RowCount;
	}
	public static int BallCountMethod(MyScript1 mScript)
	{
		// The count is reset on every call, unlike RowCount.
		BallCount = 0; 
		for(int i =0; i < mScript.NoOfRows + mScript.NoOfMoves + 1000; i++)
		{
			if (i % 2 == 0)
			{
				for (int j = 0; j < 8; j++)
				{
					if (mScript.grid[i, j] >= 0)
					{
						BallCount ++;
					}
				}
			}
			else
			{
				for (int j = 0; j < 7; j++)
				{
					if (mScript.grid[i, j] >= 0)
					{
						BallCount ++;
					}
				}
			}
		}
		
		return BallCount;
	}
	public static int BallToInst()
	{
		// With an empty list, the fallback Random.Range(0,8) gives a value from 0 to 7.
		if(throwBall.Count > 0)
		{
			return throwBall[UnityEngine.Random.Range(0, throwBall.Count)];
		}
		else
		{
			return UnityEngine.Random.Range(0,8);
		}

	}
}
