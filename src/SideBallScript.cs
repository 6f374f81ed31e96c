/*
 * Launches three randomly colored balls from the left, top and right toward the point (0,5,0) when
 * two static flags set elsewhere are both true. Start fixes the spawn points, some with random
 * heights or x offsets, and precomputes unit directions toward that point. On the frame both flags
 * hold, Update spawns clones on layer 10, gives each a gravity-free rigidbody moving at speed and
 * attaches _LaunchedBallScript. Ball prefabs come from _MyScript1.Colorballs on the object named
 * MainObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class SideBallScript : MonoBehaviour
{
	public GameObject ball;
	Vector3 clickPosition;
	Vector3 launcherPos;
	public static bool isBallThrown = false;
	_MyScript1 mScript;
	[HideInInspector]
	public static GameObject clone1, clone2, clone3;
	Vector3 clone1Pos, clone2Pos, clone3Pos, mainPos;
	Vector3 dir1, dir2, dir3;
	public static Vector3 veloVector;
	public static bool isMouseUpEnabled;
	public float speed;
	public static bool isMainRotationCompleted;

	void Start ()
	{
		mainPos = new Vector3 (0f, 5f, 0f);
		// Random.Range with int arguments excludes the max, so heights run 7 to 12 and the top x
		// offset runs -5 to 4.
		clone1Pos = new Vector3 (-15f, Random.Range (7, 13), 0f);
		clone2Pos = new Vector3 (Random.Range (-5, 5), 20f, 0f);
		clone3Pos = new Vector3 (15f, Random.Range (7, 13), 0f);

		dir1 = (mainPos - clone1Pos).normalized;
		dir2 = (mainPos - clone2Pos).normalized;
		dir3 = (mainPos - clone3Pos).normalized;

		launcherPos = transform.localPosition;
		ball.transform.localPosition = transform.localPosition;
		
		mScript = GameObject.Find ("MainObject").GetComponent<_MyScript1> ();
		isBallThrown = false;
	}
	
	void Update ()
	{
		if (_CheckingScript.isSideBallReady && isMainRotationCompleted) {
			cloneBallInstantiation ();

			// Clearing both flags here makes one volley per signal instead of one every frame.
			_CheckingScript.isSideBallReady = false;
			isMainRotationCompleted = false;
			clone1.AddComponent<Rigidbody> ();
			clone2.AddComponent<Rigidbody> ();
			clone3.AddComponent<Rigidbody> ();

			clone1.GetComponent<Rigidbody> ().useGravity = false;
			clone2.GetComponent<Rigidbody> ().useGravity = false;
			clone3.GetComponent<Rigidbody> ().useGravity = false;

			clone1.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (dir1 * speed);
			clone2.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (dir2 * speed);
			clone3.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (dir3 * speed);
			clone1.AddComponent<_LaunchedBallScript> ();
			clone2.AddComponent<_LaunchedBallScript> ();
			clone3.AddComponent<_LaunchedBallScript> ();
			isBallThrown = true;
		}

	}
	
	void cloneBallInstantiation ()
	{	
		// Indices run 0 to 6, so Colorballs needs at least seven entries.
		clone1 = (GameObject)Instantiate (mScript.Colorballs [Random.Range (0, 7)], clone1Pos, transform.rotation);
		clone2 = (GameObject)Instantiate (mScript.Colorballs [Random.Range (0, 7)], clone2Pos, transform.rotation);
		clone3 = (GameObject)Instantiate (mScript.Colorballs [Random.Range (0, 7)], clone3Pos, transform.rotation);
		
		clone1.layer=10;
		clone2.layer=10;
		clone3.layer=10;
		
	}
}
