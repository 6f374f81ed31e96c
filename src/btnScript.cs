/*
 * A left-click on this object's collider starts the next level: it clears the completion flag,
 * increments MyScript1.levelCount, calls ResetAll on MainObject's MyScript1, then raises the slide
 * and ball-spawn flags; Escape loads the ALL_Game scene.
 */
using UnityEngine;

public class btnScript : MonoBehaviour {

	private MyScript1 mScript;

	// Use this for initialization
	void Start () {

		mScript=GameObject.Find("MainObject").GetComponent<MyScript1>();		


	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKey("escape"))
		{
			Quit ();
		}

		if(Input.GetMouseButtonDown(0))
		{			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;			
			if(GetComponent<Collider>().Raycast (ray, out hit, 1000)) 
			{
				LevelCompletedScript.isLevelCompleted=false;
				MyScript1.isBallInst=true;
				MyScript1.levelCount++;
				MainUpAndDownClassScript.isOneTime=true;
				mScript.ResetAll();				
				SetAllAgain();
			}
		}
	}
	
	void SetAllAgain()
	{	
		SlideScript.isSlideUp=true;	
		launcherScript.isBallInstantiated=true;
	}

	public static	void Quit()
	{
		Application.LoadLevel("ALL_Game");
	}


}
