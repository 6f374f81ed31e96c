using UnityEngine;

/// <summary>
/// Has no behaviour; it is only a component.
/// </summary>
public class __RotationScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
