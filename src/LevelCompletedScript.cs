/*
 * Declares the level won when noOfRow is at most 0 and row 0 holds no ball in any of its 8 cells:
 * it flags the end, opens the completion dialog and clears the board.
 */
using UnityEngine;

public class LevelCompletedScript : MonoBehaviour {
	public static bool isNoBalls;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static bool isLevelCompleted = false;

	public static void gameOver(int noOfRow,MyScript1 mScript)
	{
		isNoBalls = true;
		if(noOfRow<=0)
		{
			for (int j=0; j<8; j++) 
			{
				int i=0;
				// Any value of 0 or more is a ball.
				if(mScript.grid[i,j]>=0)
				{
					isNoBalls=false;
					break;
				}
			}
			if(isNoBalls)
			{
				PowerUpsManager.isLevelCompOrFailed=true;
				LevelCompletedDailogBoxScript.compDailogOn();
				mScript.ResetAll();
			}
		}
	}
}
