/*
 * Handles the next-level button by setting a static flag and closing the level-completed dialog.
 */
using UnityEngine;

public class NextLevelScript : MonoBehaviour {

	public NextLevelScript(){
	}

	public static bool isNextClicked=false;

	void Start () {
		// The static flag outlives scene loads, so each new scene clears it.
		isNextClicked=false;
	}

	void Update () {
	}

	public void onLevelComplete () {
			isNextClicked=true;
			LevelCompletedDailogBoxScript.compDailogOff();
	}
}
