/*
 * Resets the Ball_Shooter power-up state when the scene starts, counts distinct ball types, and
 * turns off the power-up colliders once the level ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerUpsManager : MonoBehaviour {
	public GameObject RowClearPower;
	public GameObject ColorChangerPower;
	public GameObject ColorBlastPower;
	public GameObject AdjecentClearPower;

	private MyScript1 mScript;
	private GameObject mainObj;

	public static int collectedballs;

	public static int ballsTypeCount;

	public static bool isLevelCompOrFailed;

	private List<string> ballsTypeList=new List<string>();

	void Start () {
		// These statics outlive scene loads, so Start resets them on each load.
		isLevelCompOrFailed=false;
		CollectedBalsByBowl.resetAllCollectedBallsByBowl();
		mainObj=GameObject.Find("MainObject");
		mScript=mainObj.GetComponent<MyScript1>();
		collectedballs=0;
		ballsTypeList.Clear();
		ballsTypeCount=0;
		collectedballs=0;
	}
	

	void Update () {
		// ColorBlastPower's collider is left as it is.
		if(isLevelCompOrFailed){
			RowClearPower.GetComponent<Collider>().enabled=false;
			ColorChangerPower.GetComponent<Collider>().enabled=false;
			AdjecentClearPower.GetComponent<Collider>().enabled=false;
		}
	}

	public void totalTypeOfBalls(GameObject go){
		if(ballsTypeList!=null){
			// Counts names, not objects: balls named A, B, A give ballsTypeCount 2.
			if(!ballsTypeList.Contains(go.name)){
				ballsTypeList.Add(go.name);
				ballsTypeCount++;
			}
		}
	}
}
