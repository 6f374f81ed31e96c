/*
 * Marks the level completed when the reported row count is zero or less. It then disables touch
 * input, opens the completion dialog and resets the board.
 */
using UnityEngine;

public class __LevelCompletedScript : MonoBehaviour {
	public static bool isLevelCompleted = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public static void gameOver(int noOfRow,__MyScript1 mScript)
	{
		print("Game Comp:: noOfRow==  "+noOfRow);
		// Any count above zero leaves the level running and does nothing.
		if(noOfRow <= 0 )
		{
			
			isLevelCompleted = true;
			Debug.Log("GameOver");
			__PowerUpsManager.__isLevelCompOrFailed = true;
			GameObject.Find("TouchPad").GetComponent<Collider>().enabled = false;
			LevelCompletedDailogBoxScript.compDailogOn();
			mScript.ResetAll();
		}
	}

}
