/*
 * The static gameOver ends the level when the row count given is zero or less. It stops launched
 * balls re-enabling input, marks powers as finished, opens the completion dialog and clears the
 * grid through ResetAll.
 */
using UnityEngine;
using UnityEngine.UI;

public class _LevelCompletedScript : MonoBehaviour
{
    public static bool isLevelCompleted=false;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

    }

    static bool isNoBalls=false;
    public static void gameOver(int noOfRow, _MyScript1 mScript)
    {
        isNoBalls = true;
        if (noOfRow <= 0)
        {
            _LaunchedBallScript.isLevelCompOrFailed = false;
            _PowerUpsManager._isLevelCompOrFailed = true;
            LevelCompletedDailogBoxScript.compDailogOn();
            
            mScript.ResetAll();
        }
    }
}
