/*
 * Shows a random sprite from ballsSpriteList on each of the first five children. Any code can
 * request a refresh by setting the static isBasketBallsChanged flag, which the next Update
 * handles. The child references are static, so they hold the children of whichever instance ran
 * Start last.
 */
using UnityEngine;
using System.Collections.Generic;

public class BasketBall_Script : MonoBehaviour
{
	public List<Sprite> ballsSpriteList;
	private static GameObject child0;
	private static GameObject child1;
	private static GameObject child2;
	private static GameObject child3;
	private static GameObject child4;
	public static bool isBasketBallsChanged;
	public BasketBall_Script()
	{
	}
	void Start ()
	{
		// GetChild throws if this object has fewer than five children.
		child0 = transform.GetChild (0).gameObject;
		child1 = transform.GetChild (1).gameObject;
		child2 = transform.GetChild (2).gameObject;
		child3 = transform.GetChild (3).gameObject;
		child4 = transform.GetChild (4).gameObject;
	}
	void Update ()
	{
		if (isBasketBallsChanged) 
		{
			BasketsBallsMthd();
			// The flag is cleared after redrawing, so each request causes exactly one refresh.
			isBasketBallsChanged=false;
		}
	}
	/// <summary>
	/// Each child is drawn independently, so the same sprite can appear more than once.
	/// </summary>
	public void BasketsBallsMthd()
	{
		// Random.Range with ints excludes the upper bound, so any sprite in the list can be picked;
		// the list needs at least one entry.
		child0.GetComponent<SpriteRenderer> ().sprite = ballsSpriteList [Random.Range (0, ballsSpriteList.Count)];
		child1.GetComponent<SpriteRenderer> ().sprite = ballsSpriteList [Random.Range (0, ballsSpriteList.Count)];
		child2.GetComponent<SpriteRenderer> ().sprite = ballsSpriteList [Random.Range (0, ballsSpriteList.Count)];
		child3.GetComponent<SpriteRenderer> ().sprite = ballsSpriteList [Random.Range (0, ballsSpriteList.Count)];
		child4.GetComponent<SpriteRenderer> ().sprite = ballsSpriteList [Random.Range (0, ballsSpriteList.Count)];
	}
}
