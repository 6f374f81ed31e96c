/*
 * Drives the rotating launcher that fires the player's ball. Each frame it turns about z by speed
 * degrees per second. When isBallInstantiated is raised, it spawns the ball chosen by
 * __CurrentRowChecking.BallToInst at the launcher on layer 19. A mouse release fires that ball
 * only if isMouseUpEnabled is set, more than one second has passed since the last attempt, and the
 * ray hits touchPad's collider. Firing sets the static fields clone, veloVector, angleOnCollision,
 * throwBallCounter and isBallCollided.
 */
using UnityEngine;
using System.Collections;

public class __launcherScript : MonoBehaviour
{
		public GameObject ball;
		Vector3 clickPosition;
		Vector3 launcherPos;
		[HideInInspector]
		public static GameObject clone;
		public static bool isBallCollided = false;
		public static bool isBallInstantiated;
		public float angle;
		Vector3 worldPos;
		Vector3 worldPos2;
		Vector3 mousePos;
		__MyScript1 mScript;
		bool isValidAngle;
		public static Vector3 veloVector;
		public static bool isMouseUpEnabled;
		public static int throwBallCounter;
		public static float angleOnCollision;
		public float speed;
		public GameObject touchPad;
		float minTimeToHit;
		bool isMinTime;
		Rigidbody cloneRigBody;

		void Start ()
		{
				isMinTime = false;
				minTimeToHit = Time.time;
				throwBallCounter = 0;
				launcherPos = transform.localPosition;
				ball.transform.localPosition = transform.localPosition;
				mScript = GameObject.Find ("MainObject").GetComponent<__MyScript1> ();
				isBallCollided = false;
				isBallInstantiated = true;
		}

		void Update ()
		{
				transform.Rotate (0, 0, 1 * Time.deltaTime * speed);

				isValidAngle = true;
				
				if (isBallInstantiated) {
						cloneBallInstantiation ();
						isBallInstantiated = false;
						__PowersBtnScript.__isOneClickOnPow = true;
				}
				// After a release at Time.time 12.0, the next release can count only after 13.0.
				// The timer restarts even when the ray then misses touchPad.
				if (Time.time > minTimeToHit + 1) {
						isMinTime = true;
				}
				if (isValidAngle && Input.GetMouseButtonUp (0) && isMouseUpEnabled && isMinTime) {
						__PowersBtnScript.__isOneClickOnPow = false;
						isMinTime = false;
						minTimeToHit = Time.time;
						Ray ray2 = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit2;
					
						if (touchPad.GetComponent<Collider> ().Raycast (ray2, out hit2, 1000.0f)) {
								// This class never sets isMouseUpEnabled back to true, so another
								// shot waits until it is raised again.
								isMouseUpEnabled = false;
				
								angleOnCollision = angle;
				
								clone.AddComponent<Rigidbody> ();
				
								cloneRigBody = clone.GetComponent<Rigidbody> ();
								cloneRigBody.useGravity = false;
								cloneRigBody.freezeRotation = true;
								// The local up axis at magnitude 10, in world space, so the ball
								// leaves along the direction the launcher currently points.
								veloVector = transform.TransformDirection (Vector3.up * 10);
								cloneRigBody.velocity = veloVector;
				
				
								throwBallCounter++;
								
								clone.AddComponent<__LaunchedBallScript> ();
								
								__launcherScript.isBallCollided = true;
								
								print("Touched::");
								if (LeftPanelScript.isSoundOn) {
										GetComponent<AudioSource>().Play();
								}
						}
								
				}
			}
	
		void cloneBallInstantiation ()
		{
				int selectedBall = __CurrentRowChecking.BallToInst();
				clone = (GameObject)Instantiate (mScript.Colorballs [selectedBall], new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);
				clone.gameObject.layer = 19;
		}

		IEnumerator WaitForNextBall ()
		{
				yield return new WaitForSeconds (0.7f);
				cloneBallInstantiation ();
		}
	
}
