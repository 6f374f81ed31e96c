/*
 * Closes the parent pause dialog when its play-on button is pressed.
 */
using UnityEngine;

public class PlayOnBtnScript : MonoBehaviour {

	PlayOnPlayOffScript onOffScrpt;

	void Start () {
		onOffScrpt=GetComponentInParent<PlayOnPlayOffScript>();
	}
	

	void Update () {
	
	}

	public void OnPlayOnPressed(){
		// The animator field is filled in the parent's Start, so this works only after that has
		// run.
		onOffScrpt.playOnOffDailogAnimator.SetTrigger("On_To_Off");
	}

}
