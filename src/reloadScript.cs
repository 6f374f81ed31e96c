using UnityEngine;

public class reloadScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			// A click on this object's collider reloads the scene that is currently open.
			if(GetComponent<Collider>().Raycast (ray, out hit, 1000)) 
			{			
				
				
				Application.LoadLevel( Application.loadedLevel );
				
				
			}
			
		}

	}
}
