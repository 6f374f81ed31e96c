/*
 * Runs the pause dialog in the three game scenes. Escape or the back button (onBackPressed) opens
 * it only when isDailogOn is set and the level hasn't ended. Opening blocks launcher input and
 * turns off the power-up and exchanger colliders so taps don't act on the board. onReload undoes
 * that and allows the dialog again.
 */
using UnityEngine;

public class PlayOnPlayOffScript : MonoBehaviour {

	[HideInInspector]
	public Animator playOnOffDailogAnimator;
	public GameObject powersManagerObj;
	public GameObject exchangerObj;
	[HideInInspector]
	public GameObject rowClr;
	[HideInInspector]
	public GameObject colChng;
	[HideInInspector]
	public GameObject adjBlst;
	[HideInInspector]
	public GameObject colBlst;
	/// <summary>
	/// Starts false, so nothing opens until AnimationAutoDestroy.KillMePlease or onReload sets it
	/// to true.
	/// </summary>
	[HideInInspector]
	public bool isDailogOn;

	private bool isBackPressed;
	public GameObject backButton;
	private UIButton backUIButton;

	/// <summary>
	/// Children 0 to 3 of powersManagerObj must be row clear, color changer, adjacent blast and
	/// color blast, in that order.
	/// </summary>
	void Start () { 
		isBackPressed=false;
		playOnOffDailogAnimator=GetComponent<Animator>();
		rowClr=powersManagerObj.transform.GetChild(0).gameObject;
		colChng=powersManagerObj.transform.GetChild(1).gameObject;
		adjBlst=powersManagerObj.transform.GetChild(2).gameObject;
		colBlst=powersManagerObj.transform.GetChild(3).gameObject;
		backUIButton=backButton.GetComponent<UIButton>();
	}

	void Update () {
		if(Input.GetKey(KeyCode.Escape) || isBackPressed){
			if(isDailogOn){
				// The flag and back button are cleared before the scene check, so after a level
				// ends, or in another scene, the dialog stays shut until onReload.
				isDailogOn=false;
				isBackPressed=false;
				backUIButton.isEnabled=false;
				Debug.Log("Escape Pressed And Dailog On");
				if(Application.loadedLevelName=="Ball_Shooter" && !PowerUpsManager.isLevelCompOrFailed){
					launcherScript.isMouseUpEnabled=false;
					playOnOffDailogAnimator.SetTrigger("Off_To_On");
					rowClr.GetComponent<Collider>().enabled=false;
					colChng.GetComponent<Collider>().enabled=false;
					adjBlst.GetComponent<Collider>().enabled=false;
					exchangerObj.GetComponent<Collider>().enabled=false;
				}
				if(Application.loadedLevelName=="Ball_Spinner" && !_PowerUpsManager._isLevelCompOrFailed){
					_launcherScript.isMouseUpEnabled=false;
					playOnOffDailogAnimator.SetTrigger("Off_To_On");
					rowClr.GetComponent<Collider>().enabled=false;
					colChng.GetComponent<Collider>().enabled=false;
					adjBlst.GetComponent<Collider>().enabled=false;
					exchangerObj.GetComponent<Collider>().enabled=false;
				}
				// The Ball_Digger branch leaves exchangerObj's collider on.
				if(Application.loadedLevelName=="Ball_Digger" && !__PowerUpsManager.__isLevelCompOrFailed){
					__launcherScript.isMouseUpEnabled=false;
					playOnOffDailogAnimator.SetTrigger("Off_To_On");
					rowClr.GetComponent<Collider>().enabled=false;
					colChng.GetComponent<Collider>().enabled=false;
					adjBlst.GetComponent<Collider>().enabled=false;
				}
			}
			// A back press while the dialog cannot open is dropped, not kept for later.
			isBackPressed=false;
		}
		// Once a level is complete or failed, the back button is turned off every frame.
		if(Application.loadedLevelName=="Ball_Shooter" && PowerUpsManager.isLevelCompOrFailed){
			backUIButton.isEnabled=false;
		}
		if(Application.loadedLevelName=="Ball_Spinner" && _PowerUpsManager._isLevelCompOrFailed){
			backUIButton.isEnabled=false;
		}
		if(Application.loadedLevelName=="Ball_Digger" && __PowerUpsManager.__isLevelCompOrFailed){
			backUIButton.isEnabled=false;
		}



	}
	public void onNextLevel(){
	}

	public void onBackPressed(){
		// Read and cleared in the next Update, so a button press acts like Escape.
		isBackPressed=true;
	}

	public void onReload(){
		// Puts the animator back in its first state, re-enables the back button and colliders, and
		// reopens launcher input for the current scene.
		playOnOffDailogAnimator.SetTrigger("ResetToInitial");
		backUIButton.isEnabled=true;
		rowClr.GetComponent<Collider>().enabled=true;
		colChng.GetComponent<Collider>().enabled=true;
		adjBlst.GetComponent<Collider>().enabled=true;
		if(Application.loadedLevelName=="Ball_Shooter"){
			launcherScript.isMouseUpEnabled=true;
			exchangerObj.GetComponent<Collider>().enabled=true;
		}
		if(Application.loadedLevelName=="Ball_Spinner"){
			_launcherScript.isMouseUpEnabled=true;
			exchangerObj.GetComponent<Collider>().enabled=true;
		}
		if(Application.loadedLevelName=="Ball_Digger"){
			__launcherScript.isMouseUpEnabled=true;
		}
		isDailogOn=true;
	}
}
