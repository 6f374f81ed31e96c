/*
 * Draws an aiming line from this object along its local up axis. It reads the angle of the
 * __launcherScript on the same GameObject to choose between a straight line and one that bounces,
 * with up to n points.
 */
using UnityEngine;

public class __testScript : MonoBehaviour
{
		LineRenderer lineRenderer;
		private RaycastHit hit;
		public float extraLength = 4;
		private float newAngle;
		public float angle;

		void Start ()
		{
				lineRenderer = gameObject.GetComponent<LineRenderer> ();
				lineRenderer.SetWidth (0.2f, 0.2f);
		}

		void Update ()
		{
				drawLaser (transform.position, 3);
		}

		public void drawLaser (Vector3 startPoint, int n)
		{
				// This mask covers every layer except 8, so the rays pass through objects on layer
				// 8.
				int layerMask = 1 << 8;
				layerMask = ~layerMask;

				Vector3 forwardDir = transform.TransformDirection (Vector3.up);
				lineRenderer.SetPosition (0, startPoint);
				
				for (int i = 1; i < n; i++) {
						if (Physics.Raycast (startPoint, forwardDir, out hit, 1000, layerMask)) {
								float angle = gameObject.GetComponent<__launcherScript>().angle;
								// Between 65 and 114 degrees, exclusive, the line runs straight to
								// the first hit. Outside that range it bounces and fills points 1
								// to n - 1.
								if (angle > 65 && angle < 114) {
										lineRenderer.SetVertexCount (2);
										lineRenderer.SetPosition (1, hit.point);
								} else {
										lineRenderer.SetVertexCount (n);
										lineRenderer.SetPosition (i, hit.point);
										Vector3 reflected = Vector3.Reflect ((hit.point - startPoint).normalized, hit.normal);
										// Adding 0.7 to y tilts each bounce upward in world space
										// before the next ray is cast from the hit point.
										forwardDir = new Vector3 (reflected.x, reflected.y + 0.7f, reflected.z);
										startPoint = hit.point;
								}
				
				
						}
				}
		}
}
