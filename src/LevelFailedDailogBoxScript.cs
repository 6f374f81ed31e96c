/*
 * Runs the level-failed dialog through static methods. Start copies the animator, sprite,
 * character and audio source into static fields, so failDailogOn and failDailogOff work only after
 * Start has run on this scene's instance. failDailogOn plays the dialog and character animations,
 * moves the character, plays the fail sound and sets isFailedDailogOn, which makes Update fade the
 * sprite in.
 */
using UnityEngine;

public class LevelFailedDailogBoxScript : MonoBehaviour {

	private float speed;
	public float speedFact;
	public static bool isFailedDailogOn;
	public static bool isFailedDailogOff;
	public static bool isFailed;
	private bool isFracCal;

	private Vector3 startPos;
	private Vector3 endPos;
	private Vector3 startScale;
	private Vector3 endScale;
	private static UISprite Usprite;
	private static Color colSprite;

	private static Animator dailogAnimator;
	public GameObject spriteObj;
	public GameObject girlobj;
	private static Animator girlAnim;
	private static GameObject grlObj;

	public AudioClip failSound;
	private static AudioClip failedSound;
	private static AudioSource audioForFail;

	void Start () {
		startPos=transform.position;
		endPos=new Vector3(0f,0f,0f);
		startScale=Vector3.zero;
		endScale=Vector3.one;
		transform.localScale=startScale;
		isFailed=true;
		dailogAnimator=GetComponent<Animator>();
		Usprite=spriteObj.GetComponent<UISprite>();
		colSprite=Usprite.color;
		// The Ball_Digger scene has no character, so girlAnim and grlObj stay unset there and
		// failDailogOn skips them with the same scene check.
		if(Application.loadedLevelName!="Ball_Digger"){
			girlAnim=girlobj.GetComponent<Animator>();
			grlObj=girlobj;
		}
		audioForFail=GetComponent<AudioSource>();
		failedSound=failSound;
	}

	void Update () {
		if(isFailedDailogOn){
			// Each frame alpha moves 1% of the remaining gap toward 1, so the fade depends on
			// frame rate and only approaches full opacity.
			Usprite.color=Color.Lerp(Usprite.color,new Color(colSprite.r,colSprite.g,colSprite.b,1f),0.01f);
		}
	}

	public static void failDailogOn(){
		// isFailed is false while the dialog is shown and becomes true again in failDailogOff.
		isFailed=false;
		dailogAnimator.SetTrigger("Off_To_On");
		GiveUpDailogScript.lerpOut=true;
		GiveUpDailogScript.lerpIn=false;
		if(Application.loadedLevelName!="Ball_Digger"){
			girlAnim.SetTrigger("Sad_Trigger");
			grlObj.transform.position=new Vector3(1.6f,1.6f,0f);
			grlObj.transform.rotation=Quaternion.Euler(new Vector3(0f,-159f,0f));
		}
		isFailedDailogOn=true;
		if(LeftPanelScript.isSoundOn){
			audioForFail.clip=failedSound;
			audioForFail.Play();
		}
	}

	public static void failDailogOff(){
		isFailed=true;
		isFailedDailogOn=false;
		dailogAnimator.SetTrigger("On_To_Off");
	}

	public void onReload(){
		// Reloading happens only if the retry button raised RetryScript.isReloadClicked.
		if(RetryScript.isReloadClicked){
			Application.LoadLevel(Application.loadedLevel);
			MainUpAndDownClassScript.isOneTime=true;
		}
	}

	public void stopAll(){
		launcherScript.isBallInstantiated=false;
	}
	public void startAll(){
	}
	public void onNextLevel(){
	}
}
