/*
 * Draws an aiming line from the object along its local up axis, straight for near-vertical aims
 * and bouncing off hit surfaces otherwise. drawLaser casts rays that skip layer 8 and reads the
 * aim angle from _launcherScript on the same object.
 */
using UnityEngine;

public class _testScript : MonoBehaviour
{
	private RaycastHit hit;
	private LineRenderer lineRenderer;
	private float newAngle;
	public float angle;
	public float extraLength=4f;
	// Use this for initialization
	void Start ()
	{
		lineRenderer = gameObject.GetComponent<LineRenderer> ();
		lineRenderer.SetWidth (0.2f, 0.2f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		drawLaser (transform.position, 3);
	}

	public void drawLaser(Vector3 startPoint, int n)
	{
		// Inverting the mask makes the ray hit every layer except layer 8.
		int layerMask = 1 << 8;
		layerMask = ~layerMask;
		Vector3 dir = transform.TransformDirection (Vector3.up);
		lineRenderer.SetPosition (0, startPoint);
		
		// With n 3 the line holds the start point plus up to two hits.
		for (int i = 1; i < n; i++) {
			if (Physics.Raycast (startPoint, dir, out hit, 1000, layerMask)) {
				float angle = gameObject.GetComponent<_launcherScript> ().angle;
				
				// Aim angles between 65 and 114 show only one segment, ending at the first hit.
				if (angle > 65f && angle < 114f) {
					lineRenderer.SetVertexCount (2);
					lineRenderer.SetPosition (1, hit.point);
				} else {
					lineRenderer.SetVertexCount (i + 1);
					lineRenderer.SetPosition (i, hit.point);
					Vector3 v = Vector3.Reflect ((hit.point - startPoint).normalized,
			             hit.normal);
					
					// The reflected direction is raised by 0.7 in y before the next cast.
					dir = new Vector3 (v.x, v.y + 0.7f, v.z);
					
					startPoint = hit.point;
				}
			}
		}
	}
}
