using UnityEngine;

public class LevelCompletedDailogBoxScript : MonoBehaviour {

	public static bool isCompleted = true;
	public static bool isCompletedDailogOn;

	public static void compDailogOn(){
		isCompleted=false;
		isCompletedDailogOn=true;
	}

	public static void compDailogOff(){
		isCompleted=true;
		isCompletedDailogOn=false;
	}
}
