/*
 * Reloads the currently loaded scene when a left click's ray hits this object's collider.
 */
using UnityEngine;

public class __reloadScript : MonoBehaviour
{

		void Start ()
		{
		
		}
	
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
			
						if (GetComponent<Collider> ().Raycast (ray, out hit, 1000.0f)) {
								Application.LoadLevel (Application.loadedLevel);
						}
				}
		}
}
