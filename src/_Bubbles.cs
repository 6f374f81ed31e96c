using UnityEngine;

/// <summary>
/// Empty component; attaching it adds no behaviour of its own.
/// </summary>
public class _Bubbles : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
