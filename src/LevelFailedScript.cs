using UnityEngine;

public class LevelFailedScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public static void gameFailed(int noOfRows,MyScript1 mScript)
	{
		
		// A loss needs balls still left and throws at or above the level's moves plus any extra
		// moves from giving up.
		if(noOfRows>0&&launcherScript.throwBallCounter>=(mScript.NoOfMoves)+GiveUpDailogScript.giveUpMoves) {		
			PowerUpsManager.isLevelCompOrFailed=true;
			LevelFailedDailogBoxScript.failDailogOn();
			mScript.ResetAll();
			Debug.Log("Its Over");
			
		}
		
	}
}
