using UnityEngine;

public class _testLaserScript : MonoBehaviour
{
	private LineRenderer lineRenderer;
	void Awake ()
	{
		lineRenderer = GetComponent<LineRenderer> ();
		lineRenderer.SetWidth (2f, 2f);
		lineRenderer.SetVertexCount (20);
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Laser ();
	}
	/// <summary>
	/// Casts along local up with no range limit. On a miss the line keeps its previous state.
	/// </summary>
	void Laser ()
	{
		RaycastHit hit;
		Vector3 dir = transform.TransformDirection (Vector3.up);
		if (Physics.Raycast (transform.position, dir, out hit, Mathf.Infinity)) {
			lineRenderer.enabled = true;
			lineRenderer.SetVertexCount (2);
			lineRenderer.SetPosition (0, transform.position);
			lineRenderer.SetPosition (1, hit.point);
			// Only a hit on "Cube 1" writes a third point, the bounce from the hit point.
			if (hit.collider.gameObject.name == "Cube 1") {
				Vector3 pos = Vector3.Reflect (hit.point - transform.position, hit.normal);
				lineRenderer.SetVertexCount (3);
				lineRenderer.SetPosition (2, hit.point + pos);
			}
			
		}
	}
}
