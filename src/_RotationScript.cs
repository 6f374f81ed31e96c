using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds no behaviour.
/// </summary>
public class _RotationScript : MonoBehaviour {


	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
