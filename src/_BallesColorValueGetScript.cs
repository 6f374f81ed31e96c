/*
 * Maps a ball's instance name, such as "red(Clone)", either to a colour index from 0 to 7 or to a
 * tinted Color. Both static methods test the same eight names.
 */
using UnityEngine;

public class _BallesColorValueGetScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static int BallColorValue( string str)
	{
		if (str == "red(Clone)") {
			return 0;
		}
		if (str == "white(Clone)") {
			return 1;
		}
		if (str == "purple(Clone)") {
			return 2;
		}
		if (str == "green(Clone)") {
			return 3;
		}
		if (str == "yellow(Clone)") {
			return 4;
		}
		if (str == "blue(Clone)") {
			return 5;
		}
		if (str == "black(Clone)") {
			return 6;
		}
		if (str == "pink(Clone)") {
			return 7;
		}
		// Any other name, FixedBall(Clone) included, returns -1.
		return -1;
	}

	public static Color _BallColor (string str)
	{
		if (str == "red(Clone)") {
				
						return new Color (1F, 0f, 0f, 0.3f);
				}
				if (str == "white(Clone)") {
				
						return new Color (0f, 0f, 0f, 0.3f);
				}
				if (str == "purple(Clone)") {
				
						return new Color (0.5f, 0f, 0.5f, 0.3f);
				}
				if (str == "green(Clone)") {
				
						return new Color (0f, 0.5f, 0f, 0.3f);
				}
				if (str == "yellow(Clone)") {
				
						return new Color (0.5f, 0.5f, 0f, 0.3f);
				}
				if (str == "blue(Clone)") {
				
						return new Color (0f, 0f, 0.3f, 0.3f);
				}
				if (str == "black(Clone)") {
				
						return new Color (0f, 0.5f, 0.5f, 0.3f);
				}
				if (str == "pink(Clone)") {
				
						return new Color (0.75f, 0.25f, 0.25f, 0.5f);
				}
		
				// An unknown name gets opaque white, while the eight known names get partly
				// transparent tints with alpha 0.3 or 0.5.
				return new Color (1f, 1f, 1f, 1f);
		}

}
