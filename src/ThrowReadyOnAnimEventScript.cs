using UnityEngine;

public class ThrowReadyOnAnimEventScript : MonoBehaviour {


	public GameObject LauncherObj;
	private launcherScript lScript;
	
	
	// Use this for initialization
	void Start () {
		// LauncherObj must be assigned in the Inspector before Start runs.
		lScript = LauncherObj.GetComponent<launcherScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void readyForThrow()
	{
	}
}
