using UnityEngine;

/// <summary>
/// Completed dialog for all three modes, the twin of LevelFailedDailogBoxScript. Static members let
/// the modes' LevelCompleted scripts open it and the Next and Retry buttons close it.
/// </summary>
public class LevelCompletedDailogBoxScript : MonoBehaviour {

	public static bool isCompleted = true;
	public static bool isCompletedDailogOn;

	private static Animator dailogAnimator;

	public AudioClip completeSound;
	private static AudioClip completedSound;
	private static AudioSource audioForComplete;

	void Start () {
		transform.localScale=Vector3.zero;
		isCompleted=true;
		isCompletedDailogOn=false;
		dailogAnimator=GetComponent<Animator>();
		audioForComplete=GetComponent<AudioSource>();
		completedSound=completeSound;
	}

	/// <summary>
	/// Needs Start to have run first. The tile just cleared is saved as the highest cleared level,
	/// which unlocks the next tile on the level pages.
	/// </summary>
	public static void compDailogOn(){
		isCompleted=false;
		dailogAnimator.SetTrigger("Off_To_On");
		isCompletedDailogOn=true;
		if(LevelLoader.levelNumber>PlayerPrefs.GetInt("UpToLevels")){
			PlayerPrefs.SetInt("UpToLevels",LevelLoader.levelNumber);
		}
		if(LeftPanelScript.isSoundOn){
			audioForComplete.clip=completedSound;
			audioForComplete.Play();
		}
	}

	public static void compDailogOff(){
		isCompleted=true;
		isCompletedDailogOn=false;
		dailogAnimator.SetTrigger("On_To_Off");
	}

	/// <summary>
	/// Animation event at the end of the closing clip: Next plays the level of the next tile (per
	/// block of 40 tiles: 15 shooter, 15 spinner, 10 digger, as LevelLoader counts them), Retry
	/// replays this one.
	/// </summary>
	public void onNextLevel(){
		if(NextLevelScript.isNextClicked){
			LevelLoader.levelNumber++;
			int block=(LevelLoader.levelNumber-1)/40;
			int tile=LevelLoader.levelNumber-40*block;
			if(tile<=15){
				MyScript1.levelCount=tile-1+15*block;
				PlayerPrefs.SetInt("levelCountPref",MyScript1.levelCount);
				Application.LoadLevel("Ball_Shooter");
			}
			else if(tile<=30){
				_MyScript1.levelCount=tile-16+15*block;
				PlayerPrefs.SetInt("_levelCountPref",_MyScript1.levelCount);
				Application.LoadLevel("Ball_Spinner");
			}
			else{
				__MyScript1.levelCount=tile-31+10*block;
				PlayerPrefs.SetInt("__levelCountPref",__MyScript1.levelCount);
				Application.LoadLevel("Ball_Digger");
			}
		}
		else if(RetryScript.isReloadClicked){
			Application.LoadLevel(Application.loadedLevel);
			MainUpAndDownClassScript.isOneTime=true;
		}
	}
}
