/*
 * Sweeps an animation across the ball grid one column at a time, starting at hitColNum, then
 * destroys its own GameObject. Update animates every row of column j when its flag allows, and a
 * coroutine waits toWait seconds before moving j and setting the flag again, so each column fires
 * once. The launcher angle picks the direction. For example, with hitColNum 5 and angle 120,
 * columns 5, 6, 7 and 8 animate, and then j becomes 9 and the object is destroyed.
 */
using UnityEngine;
using System.Collections;

public class BallAnimationEffectScript : MonoBehaviour
{
	public static MyScript1 mScript;
	public static launcherScript lScript;
	public static int hitColNum;
	public float toWait;
	private int j;
	private int count;
	private int waitCount=1000;
	private bool isleftAnim=true;
	private bool isRightAnim=true;
	// Use this for initialization
	void Start()
	{
		mScript = GameObject.Find("MainObject").GetComponent<MyScript1>();
		lScript = GameObject.Find("Capsule").GetComponent<launcherScript>();
		// hitColNum is copied only here, so it must be set before this object's Start runs.
		j = hitColNum;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (lScript.angle > 90f && lScript.angle <= 180f && j <= 8 && isleftAnim)
		{
			isleftAnim=false;
			// Exceptions from empty cells or from indices past the array are swallowed, so the
			// sweep carries on.
			for (int k = 0; k <= mScript.NoOfRows+mScript.NoOfMoves+1000; k++)
			{
				try{
					mScript.BallObject[k, j].GetComponentInChildren<Animator>().SetTrigger("LeftTrigger");
				}
				catch(System.Exception e){}
			}
			StartCoroutine("waitForLeftColAnimComplete");
			

		}
		if (lScript.angle > 0f && lScript.angle <= 90f && j >= 0 && isRightAnim)
		{
			isRightAnim=false;
			for (int k = 0; k <= mScript.NoOfRows+mScript.NoOfMoves+1000;k ++)
			{
				try{
					mScript.BallObject[k, j].GetComponentInChildren<Animator>().SetTrigger("RightTrigger");
				}
				catch{}
			
			}
			StartCoroutine("waitForRightColAnimComplete");
		}

	}
	IEnumerator waitForLeftColAnimComplete()
	{
		yield return new WaitForSeconds(toWait);
		j++;
		isleftAnim = true;
		if(j > 8)
		{
			Destroy(this.gameObject);
		}
	}
	IEnumerator waitForRightColAnimComplete()
	{
		yield return new WaitForSeconds(toWait);
		j--;
		isRightAnim = true;
		if(j < 0)
		{
			Destroy(this.gameObject);
		}
	}
}
