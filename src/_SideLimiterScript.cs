/*
 * A trigger that ends the level as failed when any part of the main board enters it, unless that
 * part is a fixed ball. It opens the fail dialog, flags the level as over, resets the board and
 * shows the side destroyer children.
 */
using UnityEngine;

public class _SideLimiterScript : MonoBehaviour {

	GameObject MainObj;

	// Use this for initialization
	void Start () {
		MainObj = GameObject.Find ("MainObject");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		// Comparing root objects catches balls parented anywhere under MainObject, and the name
		// test skips FixedBall clones.
		if (other.transform.root.gameObject == MainObj && other.gameObject.name != "FixedBall(Clone)") {

			Debug.Log("GameOver2");
			LevelFailedDailogBoxScript.isFailedDailogOn = true;
			_PowerUpsManager._isLevelCompOrFailed = true;
			LevelFailedDailogBoxScript.failDailogOn();
			MainObj.GetComponent<_MyScript1>().ResetAll();
			_SideBallDestroyerScript.sideDestroyerEnabled();		
		}
		
	}
	
}
