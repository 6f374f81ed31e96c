/*
 * Keeps static per-color tallies of destroyed balls, matched by clone name; null objects and names
 * outside the eight colors are ignored.
 */
using UnityEngine;

public class _DestroyedBallCountScript : MonoBehaviour {

	public static int redCount;
	public static int whiteCount;
	public static int purpleCount;
	public static int greenCount;
	public static int yellowCount;
	public static int blueCount;
	public static int blackCount;
	public static int pinkCount;

	void Start () {
	
	}
	
	void Update () {

	}

	/// <summary>
	/// Compares the exact name, so an instance with any other name is not counted.
	/// </summary>
	public static void _DestBallCount(GameObject go)
	{
		if (go == null) 
		{
			
		} 
		else if (go.name == "red(Clone)") 
		{
			redCount++;
		}
		else if (go.name == "white(Clone)") 
		{
			whiteCount++;
		}
		else if (go.name == "purple(Clone)") 
		{
			purpleCount++;
		}
		else if (go.name == "green(Clone)") 
		{
			greenCount++;
		}
		else if (go.name == "yellow(Clone)") 
		{
			yellowCount++;
		}
		else if (go.name == "blue(Clone)") 
		{
			blueCount++;
		}
		else if (go.name == "black(Clone)") 
		{
			blackCount++;
		}
		else if (go.name == "pink(Clone)") 
		{
			pinkCount++;
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Sets all eight tallies back to zero; otherwise they only grow.
	/// </summary>
	public static void resetAllDestBallCount()
	{
		redCount = 0;
		whiteCount = 0;
		purpleCount = 0;
		greenCount = 0;
		yellowCount = 0;
		blueCount = 0;
		blackCount = 0;		
		pinkCount = 0;
	}
}
