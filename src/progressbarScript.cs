using UnityEngine;

public class progressbarScript : MonoBehaviour {
	public UISlider uSlider;

	// Use this for initialization
	void Start () {
		// This replaces any slider assigned in the Inspector with this object's own UISlider.
		uSlider = gameObject.GetComponent<UISlider>();

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void valuegeter(){

	
	}
}
