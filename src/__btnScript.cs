/*
 * Works as the next-level button. Escape loads the ALL_Game scene. A click on this collider, or a
 * raised level-completed flag, increments levelCount, resets __MyScript1 and sets the flags that
 * restart the slide and the launcher.
 */
using UnityEngine;

public class __btnScript : MonoBehaviour
{
		
		__MyScript1 mScript;
		void Start ()
		{
				mScript = GameObject.Find ("MainObject").GetComponent<__MyScript1> ();
		}
		void Update ()
		{
				if (Input.GetKey ("escape")) {
						Quit ();
				}
				// isLevelCompleted skips both the click and the hit test. It is cleared first, so
				// each raise advances the level once.
				if (Input.GetMouseButtonDown (0) || __LevelCompletedScript.isLevelCompleted) {
						Ray ray2 = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit2;
				
						if (GetComponent<Collider> ().Raycast (ray2, out hit2, 1000.0f) || __LevelCompletedScript.isLevelCompleted) {
								__LevelCompletedScript.isLevelCompleted = false;
								__MyScript1.isBallInst = true;
								__MyScript1.levelCount++;
								__MainUpAndDownClassScript.isOneTime = true;
								mScript.ResetAll ();
								SetAllAgain ();
						}
				}
		}
		
		public void SetAllAgain ()
		{
				__SlideScript.isSlideUp = true;
				__launcherScript.isBallInstantiated = true;
		}
	
		public static void Quit ()
		{
				Application.LoadLevel ("ALL_Game");
		}
}
