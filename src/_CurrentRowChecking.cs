/*
 * Scans the shared grid of _MyScript1 for values used when spawning balls: the highest occupied
 * row index, the count of balls that are not fixed, and a random color value taken from those
 * still present.
 */
using UnityEngine;
using System.Collections.Generic;

public class _CurrentRowChecking : MonoBehaviour {

	public static int RowCount = 0;
	public static int BallCount = 0;
	_MyScript1 mScript;

	public static List<int> throwBall = new List<int>();

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Rows are scanned in rising order, so RowCount ends as the largest row index with a value of
	/// zero or more; with no such cell it keeps its previous value. throwBall collects each
	/// distinct value, and the value at grid[8,8] is removed after every add, so it never stays in
	/// the list.
	/// </summary>
	public static int RowCountMethod(_MyScript1 mScript)
	{	
		throwBall.Clear();

		for(int i = 0 ; i < ((mScript.NoOfRows)+ mScript.NoOfMoves) + 1000 ; i ++)
		{
			if(i % 2 == 0)
			{
				for(int j = 0 ; j < mScript.RowOdd  ; j++)
				{
					if(mScript.grid[i,j]  >= 0 )
					{
						_CurrentRowChecking.RowCount = i;

						if(!throwBall.Contains(mScript.grid[i,j]))
						{
							throwBall.Add(mScript.grid[i,j]);
							throwBall.Remove(mScript.grid[8,8]);
						}
					}
				}
			}
			else
			{
				for(int j = 0 ; j < mScript.RowEven ; j++)
				{
					if(mScript.grid[i,j]  >= 0 )
					{
						_CurrentRowChecking.RowCount = i;

						if(!throwBall.Contains(mScript.grid[i,j]))
						{
							throwBall.Add(mScript.grid[i,j]);
							throwBall.Remove(mScript.grid[8,8]);
						}

					}
				}
			}
		}
		return RowCount;
	}

	public static int BallCountMethod(_MyScript1 mScript)
	{
		BallCount = 0;
		for(int i = 0 ; i < ((mScript.NoOfRows) + mScript.NoOfMoves) + 1000 ; i ++)
		{
			if(i % 2 == 0)
			{
				for(int j = 0 ; j < mScript.RowOdd  ; j++)
				{
					if(mScript.grid[i,j]  >= 0 && mScript.BallObject[i,j].name != "FixedBall(Clone)")
					{
						BallCount ++;
					}
				}
			}
			else
			{
				for(int j = 0 ; j < mScript.RowEven ; j++)
				{
					if(mScript.grid[i,j]  >= 0 && mScript.BallObject[i,j].name != "FixedBall(Clone)")
					{
						BallCount ++;
					}
				}
			}
		}
		return BallCount;
	}
	
	/// <summary>
	/// With an empty list this returns a value from 0 to 6.
	/// </summary>
	public static int BallToInst()
	{
		if(throwBall.Count > 0)
		{
			int rand = throwBall[Random.Range(0 , throwBall.Count)];
			return rand;		}

		return Random.Range(0 , 7);
	}

}
