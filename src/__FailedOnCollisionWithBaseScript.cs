/*
 * A trigger at the base that ends the level as failed: it closes input, opens the failure dialog
 * and resets the board.
 */
using UnityEngine;

public class __FailedOnCollisionWithBaseScript : MonoBehaviour {
	
	
	private __MyScript1 mScript;
	// Use this for initialization
	void Start () {
		mScript = GameObject.Find("MainObject").GetComponent<__MyScript1>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		// Layer 8 and a parent named MainObject mark a ball that has been attached to the grid,
		// which is what __LaunchedBallScript sets on contact.
		if(other.gameObject.layer == 8 && other.gameObject.transform.parent.name == "MainObject")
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
