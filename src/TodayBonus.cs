/*
 * Awake grants a daily bonus. It compares now with the time saved as a DateTime.ToBinary string
 * under "sysString". After at least one full day, it plays the bonus animation, saves the new time
 * and adds 100 coins to the "firstTimeCoin" total.
 */
using UnityEngine;
using System;

public class TodayBonus : MonoBehaviour {

	private DateTime oldDate;
	private DateTime newDate;
	private long tempDate;
	private TimeSpan diffSpan;
	
	private Animator bonusAnim;
	
	// Use this for initialization
	void Awake () 
	{
		
		
		bonusAnim = GetComponent<Animator>();

		dayCheck();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void dayCheck()
	{
		
		Debug.Log (System.DateTime.Now);
		// A missing or unparsable string leaves tempDate at 0, which FromBinary turns into
		// DateTime.MinValue, so the first run always qualifies.
		long.TryParse(PlayerPrefs.GetString("sysString"),out tempDate);
		oldDate = DateTime.FromBinary(tempDate);
		newDate = DateTime.Now;
		
		Debug.Log("LastDay: "+oldDate);
		Debug.Log("CurrDay: " + newDate);
		
		diffSpan = newDate.Subtract(oldDate);
		
		Debug.Log ("Diffrence in Time: " + diffSpan);
		
		// Days counts whole days only, so 23 hours 59 minutes gives 0; the bonus needs 24 hours
		// since the last claim.
		if (diffSpan.Days >= 1) 
		{
			
			
			Debug.Log ("New Reward!");
			bonusAnim.SetTrigger("BonusTrig");
			PlayerPrefs.SetString("sysString", newDate.ToBinary().ToString());
			
			// The total is reloaded from PlayerPrefs before adding, so the bonus builds on the
			// saved coin count.
			CoinsCollectScript.coinsInt = PlayerPrefs.GetInt("firstTimeCoin");
			CoinsCollectScript.coinsInt = CoinsCollectScript.coinsInt + 100 ;
			PlayerPrefs.SetInt("firstTimeCoin", CoinsCollectScript.coinsInt);
			
		}
	}
}
