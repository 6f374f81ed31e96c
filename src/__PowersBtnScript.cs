/*
 * Spins a power-up button and, when it is clicked while the shared __isOneClickOnPow flag is set,
 * activates the power named by the button's GameObject name. Activation clears that flag and
 * raises the matching static power flag. It then spawns an effect at the launcher clone, zeroes
 * the matching bowl counters, fires the button's EndTrigger animation and resets that bowl's
 * floatFactor. The four names map to bowlsObject indices 3, 2, 1 and 0, so the list needs four
 * entries and __launcherScript.clone must exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class __PowersBtnScript : MonoBehaviour 
{
	
	public static bool isPowRowClear=false;
	public static bool isPowColorChanger=false;
	public static bool isPowAdjecentBlast=false;
	public static bool isPowColorBlast=false;
	
	
	public GameObject colorBompBallPartObj;
	
	public GameObject adjecentBlastPartObj;
	
	public GameObject colorChangerPartObj;
	
	public GameObject RowHelixAnimObj;
	
	public static bool __isOneClickOnPow=false;
	
	public List<GameObject> bowlsObject=new List<GameObject>();
	
	private float rotationSpeed;
	
	void Start () 
	{
		isPowRowClear=false;
		isPowColorChanger=false;
		isPowAdjecentBlast=false;
		isPowColorBlast=false;
		rotationSpeed=30;
	}
	
	
	void Update () 
	{
		// Turns 30 degrees per second about z, whatever the frame rate.
		transform.Rotate(0,0,rotationSpeed*Time.deltaTime);
		
		if(Input.GetMouseButtonDown(0)) 
		{
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			// Tests only this button's own collider, out to 1000 units.
			if(GetComponent<Collider>().Raycast(ray,out hit,1000))
			{
				
				if(__isOneClickOnPow)
				{
					
					// Cleared before any branch runs, so each time the flag is raised it allows
					// one activation across all the buttons.
					__isOneClickOnPow=false;
					
					if(gameObject.name=="RowClearPowBtn")
					{
						
						isPowRowClear=true;
						
						GameObject ballTempObj=(GameObject)Instantiate(RowHelixAnimObj,__launcherScript.clone.transform.position,Quaternion.identity);
						
						// Parenting makes the effect travel with the launched ball.
						ballTempObj.transform.parent=__launcherScript.clone.transform;
						
						__FallBallColectScript.__bowl4ColBalls=0; 
						__FallBallColectScript.tempCounter4444=0;
						
						gameObject.GetComponent<Animator>().SetTrigger("EndTrigger");
						
						
						// Row clear uses the fourth bowl, which matches the bowl4 counters zeroed
						// above.
						resetColOfObject(bowlsObject[3]);
						
						Debug.Log("clicked gameobj=="+gameObject.name);
					}
					
					
					if(gameObject.name=="ColorChangerPowBtn")
					{
						
						isPowColorChanger=true;
						
						GameObject ballTempObj=(GameObject)Instantiate(colorChangerPartObj,__launcherScript.clone.transform.position,Quaternion.identity);
						
						ballTempObj.transform.parent=__launcherScript.clone.transform;
						
						__FallBallColectScript.__bowl3ColBalls=0;  
						__FallBallColectScript.tempCounter3333=0;
						
						gameObject.GetComponent<Animator>().SetTrigger("EndTrigger");
						
						resetColOfObject(bowlsObject[2]);
						
						Debug.Log("clicked gameobj=="+gameObject.name);
					}
					
					if(gameObject.name=="AdjecentBlastPowBtn")
					{
						
						isPowAdjecentBlast=true;
						
						GameObject ballTempObj=(GameObject)Instantiate(adjecentBlastPartObj,__launcherScript.clone.transform.position,Quaternion.identity);
						
						ballTempObj.transform.parent=__launcherScript.clone.transform;
						
						__FallBallColectScript.__bowl2ColBalls=0; 
						__FallBallColectScript.tempCounter2222=0;
						
						
						gameObject.GetComponent<Animator>().SetTrigger("EndTrigger");
						
						resetColOfObject(bowlsObject[1]);
						
						Debug.Log("clicked gameobj=="+gameObject.name);
					}
					
					if(gameObject.name=="ColorBlastPowBtn")
					{
						
						isPowColorBlast=true;
						
						GameObject ballTempObj=(GameObject)Instantiate(colorBompBallPartObj,__launcherScript.clone.transform.position,Quaternion.identity);
						
						ballTempObj.transform.parent=__launcherScript.clone.transform;
						
						__FallBallColectScript.__bowl1ColBalls=0;
						__FallBallColectScript.tempCounter1111=0;
						
						gameObject.GetComponent<Animator>().SetTrigger("EndTrigger");
						
						resetColOfObject(bowlsObject[0]);
						
						Debug.Log("clicked gameobj=="+gameObject.name);
					}
					
				}
			}
		}
	}

	/// <summary>
	/// Sets floatFactor to 0.1 on the bowl's __FallBallColectScript, so each bowl object must carry
	/// that component.
	/// </summary>
	void resetColOfObject(GameObject go)
	{
		
		__FallBallColectScript _fallBallScriptTemp=go.GetComponent<__FallBallColectScript>();
		
		_fallBallScriptTemp.floatFactor=0.1f;
	}
	
}
