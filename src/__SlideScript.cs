/*
 * Once this object rises above beforEndPoint while isSlideUp is set, clears the flag and enables
 * the launcher's mouse-up input; __MyScript1 raises the flag again after it builds a level.
 */
using UnityEngine;

public class __SlideScript : MonoBehaviour {

	public static bool isSlideUp;
	public float speed=.1f;
	public float beforEndPoint;
	private __MyScript1 mScript;
	private bool xx=true;
	// Use this for initialization
	void Start () 
	{
		isSlideUp=true;
		mScript=GameObject.Find("MainObject").GetComponent<__MyScript1>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.transform.position.y>(beforEndPoint) && isSlideUp)
		{
			isSlideUp=false;
			
			__launcherScript.isMouseUpEnabled=true;
		}
		
		
	}
}
