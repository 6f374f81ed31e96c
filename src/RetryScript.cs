/*
 * Retry button handler: raises the static isReloadClicked flag for other scripts and closes both
 * level-end dialogs, marking the failed one off.
 */
using UnityEngine;

public class RetryScript : MonoBehaviour {

	public static bool isReloadClicked = false;
	// Use this for initialization
	void Start () {
	
	}
	
	public void onRetry()
	{
		isReloadClicked = true;
		LevelCompletedDailogBoxScript.compDailogOff();
		LevelFailedDailogBoxScript.failDailogOff();
		LevelFailedDailogBoxScript.isFailedDailogOff = true;
		LevelFailedDailogBoxScript.isFailedDailogOn = false;
	}
}
