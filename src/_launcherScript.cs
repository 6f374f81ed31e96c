/*
 * Aims and throws the player's ball toward the mouse and keeps a waiting ball ready. Each frame
 * Update turns the mouse into a world point, derives the aim angle, rotates the launcher and sets
 * the girl's turn animation. A release inside the allowed arc, at least 1.5 s after the previous
 * throw, gives the current ball a gravity-free rigidbody and _LaunchedBallScript. Other scripts
 * coordinate through static flags: _isBallInstantiated requests the next ball, isMouseUpEnabled
 * gates throws and is cleared by each one, and _BallExchangeButtonScript.isBallSwap blocks
 * throwing while the waiting ball slides along SwitchPath.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class _launcherScript : MonoBehaviour
{
	public GameObject ball;
	Vector3 clickPosition;
	Vector3 launcherPos;
	public static bool isBallCollided = false;
	public float angle;
	Vector3 worldPos;
	Vector3 worldPos2;
	Vector3 mousePos;
	_MyScript1 mScript;
	[HideInInspector]
	public static GameObject clone;
	public static GameObject clone1;
	public static GameObject _throwClone;
	public static bool _isBallInstantiated;
	public static Vector3 veloVector;
	public static bool isMouseUpEnabled;
	public static int throwBallCounter;
	public static float angleOnCollision;
	public GameObject GirlObj;
	Animator girlObjAnimator;
	public GameObject Ball_path;
	bool isFirstTimeBallInst=true;
	float SpeedValue;
	public float fraction;
	public float fractionSpeed=0.5f;	
	bool isFractionStop;
	bool isValidAngle;
	bool isMinTime;
	float minTimeToHit;
	void Start ()
	{
		isMinTime = false;
		minTimeToHit = Time.time;
		girlObjAnimator = GirlObj.GetComponent<Animator> ();
		throwBallCounter = 0;
		
		launcherPos = transform.localPosition;
		ball.transform.localPosition = transform.localPosition;
		mScript = GameObject.Find ("MainObject").GetComponent<_MyScript1> ();
		isMouseUpEnabled = false;
		isBallCollided = false;
		
		_isBallInstantiated = true;
		Ball_path.SetActive (false);
	}
	
	void Update ()
	{
		//mPos
		mousePos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.position.y);
		// ScreenToWorldPoint reads z as distance from the camera, and here that distance is the
		// camera's y coordinate.
		worldPos = Camera.main.ScreenToWorldPoint (mousePos);
		worldPos2 = new Vector3 (worldPos.x * 3f, worldPos.y * 3f, worldPos.z * 3f);
		//Angle Calculation
		angle = Mathf.Atan2 (worldPos.y - launcherPos.y, worldPos.x - launcherPos.x) * 180 / Mathf.PI;
		// angle is in degrees from +x around the launcher, so straight up is 90; a point at 45
		// degrees aims, one at 20 degrees does not.
		if (angle >= 35f && angle <= 145f) {
			isValidAngle = true;
		} else {
			isValidAngle = false;
		}
		
		// Handles one request for a new ball, then clears the flag so it is not repeated.
		if (_isBallInstantiated) {
			cloneBallInstantiation ();
			_BallExchangeButtonScript.isBallSwap = true;
			_isBallInstantiated = false;
		}
		
		if (Input.GetMouseButtonUp (0)) {
			Ball_path.SetActive (false);
		}
		
		if (isValidAngle) {
			// Subtracting 90 makes the launcher's local up point along the aim, so angle 90 means
			// no rotation.
			transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, angle - 90));
			
			if (Input.GetMouseButtonDown (0) && isMouseUpEnabled) {
				Ball_path.SetActive (true);
				Ball_path.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, angle - 90));
				Ball_path.GetComponent<SpriteRenderer> ().color=_BallesColorValueGetScript._BallColor(_throwClone.name);
			}
			
			// minTimeToHit holds the time of the last throw, or of Start, which keeps throws at
			// least 1.5 s apart.
			if (Time.time > (minTimeToHit + 1.5f)) {
				isMinTime = true;
			}
			
			// A throw needs the release, the enable flag, no ball slide in progress, the delay
			// passed, and the pointer above world y -3.
			if (Input.GetMouseButtonUp (0) && isMouseUpEnabled && _BallExchangeButtonScript.isBallSwap && isMinTime && worldPos.y > -3f) {
				_PowersBtnScript._isOneClickOnPow = false;
				print ("XCXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
				isMinTime = false;
				minTimeToHit = Time.time;
				GirlObj.GetComponent<Animator> ().SetTrigger ("Throw_Trigger");
				isMouseUpEnabled = false;
				angleOnCollision = angle;
				
				// z is set to 0 before launch; the waiting ball was placed at z 1.
				_throwClone.transform.position = new Vector3 (_throwClone.transform.position.x, _throwClone.transform.position.y, 0f);
				_throwClone.AddComponent<Rigidbody> ();
				_throwClone.GetComponent<Rigidbody> ().useGravity = false;
				
				// Velocity is 20 units per second along the launcher's rotated up axis, which is
				// the aim direction.
				veloVector = transform.TransformDirection (Vector3.up * 20f);
				
				_throwClone.GetComponent<Rigidbody> ().velocity = veloVector;
				throwBallCounter++;
				_throwClone.AddComponent<_LaunchedBallScript> ();
				isBallCollided = true;
				_BallExchangeButtonScript.isBallSwap = false;

				if (LeftPanelScript.isSoundOn) {
					GetComponent<AudioSource> ().Play ();
				}
				
			}
		}
		
		
		// Turn parameters follow three bands, 35 to 80, 80 to 100 and 100 to 145; other angles
		// leave them as they were.
		if (angle >= 35f && angle < 80f) {
			girlObjAnimator.SetInteger ("LeftTurn", 1);
			girlObjAnimator.SetInteger ("LeftRightTurn", 2);
		} else if (angle >= 80f && angle < 100f) {
			girlObjAnimator.SetInteger ("RightTurn", 0);
			girlObjAnimator.SetInteger ("LeftTurn", 0);
		} else if (angle >= 100f && angle < 145f) {
			girlObjAnimator.SetInteger ("RightTurn", 1);
			girlObjAnimator.SetInteger ("LeftRightTurn", 1);
		}
		
		
		// While the waiting ball slides, SpeedValue grows by fraction each frame and places clone
		// at that fraction of SwitchPath, with throws blocked. Reaching 1 ends the slide, spawns a
		// new waiting ball and allows throwing; with fraction 0.05 this takes about 20 frames.
		if (isFractionStop) {
			SpeedValue = SpeedValue + fraction;
			if (SpeedValue >= 1f) {
				int value = _CurrentRowChecking.BallToInst ();
				isFractionStop = false;
				SpeedValue = 1f;
				clone1 = (GameObject)Instantiate (mScript.Colorballs [value], new Vector3 (transform.position.x - 3f, transform.position.y - 1.3f, 1f), transform.rotation);
				
				_BallExchangeButtonScript.isBallSwap=true;
			}
			else{
				_BallExchangeButtonScript.isBallSwap=false;
			}
			iTween.PutOnPath (clone, iTweenPath.GetPath ("SwitchPath"), SpeedValue);
		}
			
	}
	
	void cloneBallInstantiation ()
	{
		// The first call spawns both the ball to throw and the waiting ball; later calls promote
		// the waiting ball to clone and start its slide.
		_CurrentRowChecking.RowCountMethod(mScript);
		if(isFirstTimeBallInst)
		{
				isFirstTimeBallInst=false;
			int BallValue = _CurrentRowChecking.BallToInst ();
			int BallValue1 = _CurrentRowChecking.BallToInst ();
			clone = (GameObject)Instantiate (mScript.Colorballs [BallValue], new Vector3 (transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			clone1 = (GameObject)Instantiate (mScript.Colorballs [BallValue1], new Vector3 (transform.position.x - 3f, transform.position.y - 1.3f, transform.position.z), transform.rotation);
			// The fixed positions set here replace the spawn positions passed to Instantiate.
			clone.transform.position = new Vector3 (0f, -6.7f, 0f);
			clone1.transform.position=new Vector3(-3f,-8f,1f);
			_throwClone = clone;
		}
		else
		{
			SpeedValue=0f;
			isFractionStop=true;
			clone = clone1;
			_throwClone = clone;
		}
	}
	
	IEnumerator WaitForThrow (float t)
	{
		yield return new WaitForSeconds (t);
		
		_throwClone.transform.position = new Vector3 (_throwClone.transform.position.x, _throwClone.transform.position.y, 0f);
		_throwClone.GetComponent<Rigidbody> ().velocity = veloVector;
		print ("After Yield==" + _throwClone.transform.position);
	}
}
