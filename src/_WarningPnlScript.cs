using UnityEngine;

public class _WarningPnlScript : MonoBehaviour {

	public GameObject panelRight;
	private GameObject cloneRightPanel;
	private bool isOneTimeRight;
	
	// Use this for initialization
	void Start () {
		isOneTimeRight = true;
	}
	
	// Update is called once per frame
	void Update () {

		// Spawns the warning panel once, the first time x passes 3.
		if (transform.position.x > 3 && isOneTimeRight) {
			isOneTimeRight = false;
			Debug.Log("Inside If______________");
			cloneRightPanel =Instantiate (panelRight, new Vector3 (5,0,0), Quaternion.identity)as GameObject;
			
		}
		
	}
}
