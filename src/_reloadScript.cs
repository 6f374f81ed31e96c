using UnityEngine;
using UnityEngine.UI;

public class _reloadScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// Only a ray hitting this object's own collider within 1000 units reloads the current
			// scene.
			if (GetComponent<Collider> ().Raycast (ray, out hit, 1000)) {
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}
}
