/*
 * Maps a spawned ball's object name to a colour index from 0 to 7, so other scripts can compare
 * colours by name.
 */
using UnityEngine;

public class __BallesColorValueGetScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The match is exact on the clone name; any other name, such as "FixedBall(Clone)", returns
	/// -1.
	/// </summary>
	public static int BallColorValue(string str)
	{
		if (str == "red(Clone)")
			return 0;
		else if (str == "white(Clone)")
			return 1;
		else if (str == "purple(Clone)")
			return 2;
		else if (str == "green(Clone)")
			return 3;
		else if (str == "yellow(Clone)")
			return 4;
		else if (str == "blue(Clone)")
			return 5;
		else if (str == "black(Clone)")
			return 6;
		else if (str == "pink(Clone)")
			return 7;
		else
			return -1;

	}
}
