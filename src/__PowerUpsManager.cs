/*
 * Tracks how many distinct ball kinds a level contains, and switches off three power-up colliders
 * once the level is completed or failed. Start clears the shared counters, and __MyScript1 then
 * calls totalTypeOfBalls for each ball it builds.
 */
using UnityEngine;
using System.Collections.Generic;

public class __PowerUpsManager : MonoBehaviour
{
	public GameObject RowClearPower;
	public GameObject ColorChangerPower;
	public GameObject ColorBlastPower;
	public GameObject AdjecentClearPower;
	private __MyScript1 mScript;
	private GameObject mainObj;
	public static int __collectedballs;
	public static int __ballsTypeCount = 0;
	public static bool __isLevelCompOrFailed = false;
	private List<string> ballsTypeList= new List<string>();
	
	void Start () 
	{
		__isLevelCompOrFailed=false;
		
		CollectedBalsByBowl.resetAllCollectedBallsByBowl();
		
		mainObj=GameObject.Find("MainObject");
		
		mScript=mainObj.GetComponent<__MyScript1>();
		
		__collectedballs=0;
		
		ballsTypeList.Clear();
		
		__ballsTypeCount=0;
		__collectedballs=0;
	}
	
	void Update () 
	{
		if(__isLevelCompOrFailed)
		{
			ColorChangerPower.GetComponent<Collider>().enabled=false;
			ColorBlastPower.GetComponent<Collider>().enabled=false;
			AdjecentClearPower.GetComponent<Collider>().enabled=false;
		}
	}
	
	public void totalTypeOfBalls(GameObject go)
	{
		if(ballsTypeList!=null)
		{
			// A kind is one GameObject name, so clones of the same prefab count only once.
			if(ballsTypeList.Contains(go.name)==false)
			{
				ballsTypeList.Add(go.name);
				__ballsTypeCount=__ballsTypeCount+1;
			}
		}
	
	}
	
}
