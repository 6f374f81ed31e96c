/*
 * Fails the level when the row count is zero or more and the launcher's throw counter has reached
 * the allowed moves plus the extra give-up moves. It then blocks input, opens the failure dialog
 * and resets the board.
 */
using UnityEngine;

public class __LevelFailedScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public static void gameFailed(int noOfRows,__MyScript1 mScript)
	{
		print("noOfRows=  "+noOfRows + "  throwBallCounter =  "+__launcherScript.throwBallCounter + "   NoOfMoves=  "+mScript.NoOfMoves);
		// For example, NoOfMoves 20 and giveUpMoves 5 fail the level at a throwBallCounter of 25
		// or more.
		if((noOfRows+1) > 0 && __launcherScript.throwBallCounter >= (mScript.NoOfMoves + GiveUpDailogScript.giveUpMoves) )
		{
			
			__PowerUpsManager.__isLevelCompOrFailed = true;
			GameObject.Find("TouchPad").GetComponent<Collider>().enabled = false;
			LevelFailedDailogBoxScript.isFailedDailogOn = true;
			LevelFailedDailogBoxScript.failDailogOn();
			Debug.Log("Its Over");
			mScript.ResetAll();
			
		}
	}
}
