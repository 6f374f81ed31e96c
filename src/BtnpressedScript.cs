/*
 * MonoBehaviour whose Start, Update and OnPressed are all empty; calling OnPressed has no effect.
 */
using UnityEngine;

public class BtnpressedScript : MonoBehaviour {

	void Start () {
	}
	
	void Update ()
	{
	}

	public void OnPressed ()
	{
		
	}
}
