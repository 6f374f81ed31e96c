/*
 * Places the level page on load and returns to the ALL_Game scene on Escape or the back button.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	void Start () {
		// A missing UpToLevels reads as 0, so a new player also gets y = 20.
		if(PlayerPrefs.GetInt("UpToLevels")<20){
			transform.position=new Vector3(transform.position.x,20f,transform.position.z);
		}
	}

	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			onBackClick();
		}
	}

	public void onBackClick(){
		Application.LoadLevel("ALL_Game");
	}
}
