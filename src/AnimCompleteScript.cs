using UnityEngine;

public class AnimCompleteScript : MonoBehaviour {


	//for checking the Ball bounce Animation over
	public static bool isballAnimOver=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isballAnimOver)
		{
			gameObject.transform.localScale=new Vector3(1f,1f,1f);//balls Object scaling adjustments
		}
	}

	//This method is called in the animaiton lastframe
	public void onAnimOver()
	{
		// Turning the animator off stops it from overriding the scale that Update then sets back
		// to 1.
		GetComponent<Animator>().enabled=false;//Deactivate the animator component
		isballAnimOver=true;
	}
}
