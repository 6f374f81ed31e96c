using UnityEngine;
using UnityEngine.UI;

public class _LevelFailedScript : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}

    /// <summary>
    /// Fails once throws reach the level's moves plus any granted give-up moves, with rows still
    /// present (noOfRows of 0 or more).
    /// </summary>
    public static void gameFailed(int noOfRows, _MyScript1 mScript)
    {
        if (noOfRows + 1 > 0 && _launcherScript.throwBallCounter >= mScript.NoOfMoves+GiveUpDailogScript.giveUpMoves)
        {
            mScript.ResetAll();

            _LaunchedBallScript.isLevelCompOrFailed = false;
            LevelFailedDailogBoxScript.isFailedDailogOn = true;
            _PowerUpsManager._isLevelCompOrFailed = true;
            LevelFailedDailogBoxScript.failDailogOn();
            Debug.Log("Its Over");


            print("before reset:::::::::: " + _launcherScript.isMouseUpEnabled);
            mScript.ResetAll();
            print("After reset:::::::::: " + _launcherScript.isMouseUpEnabled);
            // ResetAll runs twice, before and after the dialog calls.
            _SideBallDestroyerScript.sideDestroyerEnabled();
        }

    }
}
