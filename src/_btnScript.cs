/*
 * Caches the board script and offers two actions. SetAllAgain raises static flags that replay the
 * slide-in and set _launcherScript._isBallInstantiated, and Quit loads the ALL_Game scene.
 */
using UnityEngine;

public class _btnScript : MonoBehaviour {
	
	private _MyScript1 mScript;

	// Use this for initialization
	void Start () {
		
		mScript = GameObject.Find ("MainObject").GetComponent<_MyScript1> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape))
				{
				}
				if(Input.GetMouseButtonDown(0) ||_LevelCompletedScript.isLevelCompleted ){
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (!GetComponent<Collider>().Raycast (ray, out hit, 1000)) {
								if (_LevelCompletedScript.isLevelCompleted == true) {
								}
						}
				}
	}
	
	public void SetAllAgain(){
		_SlideScript.isSlideUp = true;
		_launcherScript._isBallInstantiated = true;
		
	}
	
	/// <summary>
	/// Static, so it is called without an instance. Application.LoadLevel replaces the current
	/// scene.
	/// </summary>
	public static void Quit(){
		Application.LoadLevel ("ALL_Game");
	}
}
