/*
 * Spins a power-up button and fires its power when it is clicked while isOneClickOnPow is set. The
 * GameObject's name picks one of four powers. Each power turns off the exchanger collider, sets
 * its static flag, attaches an effect to launcherScript.throwClone, zeroes the matching bowl
 * counters, plays EndTrigger and resets that bowl's floatFactor.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowersBtnScript : MonoBehaviour {

	public static bool isPowRowClear=false;
	public static bool isPowColorChanger;
	public static bool isPowAdjecentBlast;
	public static bool isPowColorBlast;
	public GameObject colorBompBallPartObj;
	public GameObject adjecentBlastPartObj;
	public GameObject colorChangerPartObj;
	public GameObject RowHelixAnimObj;

	public List<GameObject> bowlsObject= new List<GameObject>();
	public static bool isOneClickOnPow;

	private float rotationSpeed;

	public GameObject ballExchangeObj;
	private Collider exchangerCollider;

	void Start () {
		// The static flags outlive scene loads, so each load clears them; isOneClickOnPow stays
		// false until set elsewhere.
		isPowRowClear=false;
		isPowColorChanger=false;
		isPowAdjecentBlast=false;
		isPowColorBlast=false;
		isOneClickOnPow=false;
		rotationSpeed=30f;
		exchangerCollider=ballExchangeObj.GetComponent<Collider>();
	}
	

	void Update () {
		// Turns 30 degrees per second about z.
		transform.Rotate(0,0,rotationSpeed*Time.deltaTime);
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(GetComponent<Collider>().Raycast(ray,out hit,1000.0f) && isOneClickOnPow){

				// Cleared at once, so a single armed click fires at most one power, even if
				// several buttons check the same click.
				isOneClickOnPow=false;

				if(this.gameObject.name=="RowClearPowBtn"){
					exchangerCollider.enabled=false;
					isPowRowClear=true;
				

					// Parenting to the thrown ball makes the effect move with it;
					// launcherScript.throwClone must exist at the click.
					GameObject tempHelixObj=(GameObject)Instantiate(RowHelixAnimObj,launcherScript.throwClone.transform.position,Quaternion.identity);
					tempHelixObj.transform.parent=launcherScript.throwClone.transform;
					FallBallColectScript.bowl1ColBalls=0;
					FallBallColectScript.tempCounter11=0;
					GetComponent<Animator>().SetTrigger("EndTrigger");
					// bowlsObject follows the power order: 0 row clear, 1 adjacent blast, 2 color
					// changer, 3 color blast.
					resetColOfObject(bowlsObject[0]);
				}

				if(this.gameObject.name=="AdjecentBlastPowBtn"){
					exchangerCollider.enabled=false;
					isPowAdjecentBlast=true;

					GameObject tempAdjBasObj=(GameObject)Instantiate(adjecentBlastPartObj,launcherScript.throwClone.transform.position,Quaternion.identity);
					tempAdjBasObj.transform.parent=launcherScript.throwClone.transform;
					FallBallColectScript.bowl2ColBalls=0;
					FallBallColectScript.tempCounter22=0;
						GetComponent<Animator>().SetTrigger("EndTrigger");
					resetColOfObject(bowlsObject[1]);
				}
				
				if(this.gameObject.name=="ColorChangerPowBtn"){
					exchangerCollider.enabled=false;
					isPowColorChanger=true;

					GameObject tempColorChangeObj=(GameObject)Instantiate(colorChangerPartObj,launcherScript.throwClone.transform.position,Quaternion.identity);
					tempColorChangeObj.transform.parent=launcherScript.throwClone.transform;

					FallBallColectScript.bowl3ColBalls=0;
					FallBallColectScript.tempCounter33=0;
						GetComponent<Animator>().SetTrigger("EndTrigger");
					resetColOfObject(bowlsObject[2]);
				}
					
				if(this.gameObject.name=="ColorBlastPowBtn"){
					exchangerCollider.enabled=false;
					isPowColorBlast=true;

					GameObject tempBomberObj=(GameObject)Instantiate(colorBompBallPartObj,launcherScript.throwClone.transform.position,Quaternion.identity);
					tempBomberObj.transform.parent=launcherScript.throwClone.transform;
					FallBallColectScript.bowl4ColBalls=0;
						GetComponent<Animator>().SetTrigger("EndTrigger");
					resetColOfObject(bowlsObject[3]);
				}


			}
		}
	}

	private void resetColOfObject(GameObject go){
		FallBallColectScript fBScript=go.GetComponent<FallBallColectScript>();
		fBScript.floatFactor=0.1f;
	}
}
