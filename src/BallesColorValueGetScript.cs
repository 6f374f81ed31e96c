/*
 * Maps a ball's instantiated name, meaning its prefab name plus Unity's "(Clone)" suffix, to a
 * colour index from 0 to 7 and to a display Color. Both methods test the same eight names in the
 * same order, so an index and its Color stay paired.
 */
using UnityEngine;

public class BallesColorValueGetScript : MonoBehaviour
{
	public static Color ballsColor;
	public BallesColorValueGetScript()
	{
	}
	void Start () {
	}
	void Update () {

	
	}
	/// <summary>
	/// The comparison is exact and case-sensitive, so a plain prefab name without "(Clone)" returns
	/// -1.
	/// </summary>
	public static int BallColorValue(string str)
	{
		if (str =="red(Clone)")
		{
			return 0;
			
		}
		else if (str =="white(Clone)")
		{
			return 1;
			
		}
		else if (str =="purple(Clone)")
		{
			return 2;
			
		}
		else if (str =="green(Clone)")
		{
			return 3;
			
		}
		else if (str =="yellow(Clone)")
		{
			return 4;
			
		}
		else if (str =="blue(Clone)")
		{
			return 5;
			
		}
		else if (str == "black(Clone)")
		{
			return 6;
			
		}
		else if (str == "pink(Clone)")
		{
			return 7;
			
		}
		else
		{
			// Callers must check for -1 before using the result as an index.
			return -1;
		}
	}
	/// <summary>
	/// Unmatched names fall back to opaque white; most matched colours use alpha 0.8, but white is
	/// opaque.
	/// </summary>
	public static Color BallColor(string str)
	{
		if (str =="red(Clone)")
		{
			return new Color(1f,0f,0f,0.8f);
			
		}
		else if (str =="white(Clone)")
		{
			return new Color(0.47f,0.51f,0.57f,1f);
			
		}
		else if (str =="purple(Clone)")
		{
			return new Color(0.50f,0f,0.50f,0.8f);
			
		}
		else if (str =="green(Clone)")
		{
			return new Color(0f,0.5f,0f,0.8f);
			
		}

		else if (str =="yellow(Clone)")
		{
			return new Color(1f,0.4f,0.12f,0.8f);
			
		}
		else if (str =="blue(Clone)")
		{
			return new Color(0.1f,0.4f,1f,0.8f);
			
		}
		else if (str == "black(Clone)")
		{
			return new Color(0f,0.5f,0.5f,0.8f);
			
		}
		else if (str == "pink(Clone)")
		{
			return new Color(0.75f,0.25f,0.25f,0.8f);
			
		}
		else
		{
			return Color.white;
		}
	}
}
