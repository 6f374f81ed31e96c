/*
 * Stores the inspector-assigned colAnimObj statically in Start, so any code can call animObjInst
 * to spawn a copy at that object's pose.
 */
using UnityEngine;

public class ColAnimationScript : MonoBehaviour {
	public GameObject colAnimObj;
	private static GameObject originalObj;
	private static GameObject clone;
	public ColAnimationScript()
	{
	}
	void Start ()
	{
		originalObj = colAnimObj;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Start must have run first; the clone field keeps only the latest copy.
	/// </summary>
	public static void animObjInst()
	{
		clone = Instantiate(originalObj, originalObj.transform.position, originalObj.transform.rotation) as GameObject;

	}
}
