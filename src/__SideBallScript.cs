/*
 * Fires a volley of three random colour balls from fixed points on the left, top and right toward
 * the point (0, 5, 0). Update waits for __CheckingScript.isSideBallReady and clears it, so one
 * signal yields one volley. It then spawns the balls into the shared static clone fields, gives
 * each a gravity-free Rigidbody at speed 5, and attaches __LaunchedBallScript.
 */
using UnityEngine;

public class __SideBallScript : MonoBehaviour
{
		public GameObject ball;
		Vector3 clickPosition;
		Vector3 launcherPos;
		[HideInInspector]
		public static GameObject clone1;
		[HideInInspector]
		public static GameObject clone2;
		[HideInInspector]
		public static GameObject clone3;
		__MyScript1 mScript;
		public static bool isBallThrown = false;
		public static bool isBallInstantiated;
		Vector3 clone1Pos;
		Vector3 clone2Pos;
		Vector3 clone3Pos;
		Vector3 mainPos;
		Vector3 dir1;
		Vector3 dir2;
		Vector3 dir3;
		public static Vector3 veloVector;
		public static bool isMouseUpEnabled;

		void Start ()
		{
				mainPos = new Vector3 (0, 5, 0);
				clone1Pos = new Vector3 (-15, 11, 0);
				clone2Pos = new Vector3 (0, 20, 0);
				clone3Pos = new Vector3 (15, 11, 0);
		
				// These are unit vectors from each spawn point to mainPos. For clone1, (0,5,0)
				// minus (-15,11,0) is (15,-6,0), whose length is about 16.16, giving about
				// (0.93,-0.37,0).
				dir1 = (mainPos - clone1Pos).normalized;
				dir2 = (mainPos - clone2Pos).normalized;
				dir3 = (mainPos - clone3Pos).normalized;
		
				launcherPos = transform.localPosition;
				ball.transform.localPosition = transform.localPosition;
				mScript = GameObject.Find ("MainObject").GetComponent<__MyScript1> ();
				isBallThrown = false;
				isBallInstantiated = true;
		}

		void Update ()
		{
		
				if (__CheckingScript.isSideBallReady) {
						cloneBallInstantiation ();
						__CheckingScript.isSideBallReady = false;
			
						clone1.layer = 11;
						clone2.layer = 11;
						clone3.layer = 11;
			
			
						clone1.AddComponent<Rigidbody> ();
						clone2.AddComponent<Rigidbody> ();
						clone3.AddComponent<Rigidbody> ();
			
						clone1.GetComponent<Rigidbody> ().useGravity = false;
						clone2.GetComponent<Rigidbody> ().useGravity = false;
						clone3.GetComponent<Rigidbody> ().useGravity = false;
			
						// TransformDirection applies this object's rotation, so the volley turns
						// with it. Unrotated, clone1 starts at about (4.64,-1.86,0).
						clone1.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (dir1 * 5);
						clone2.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (dir2 * 5);
						clone3.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (dir3 * 5);	
			
			
						clone1.AddComponent<__LaunchedBallScript> ();
						clone2.AddComponent<__LaunchedBallScript> ();
						clone3.AddComponent<__LaunchedBallScript> ();
			
						isBallThrown = true;
						isBallInstantiated = true;
		
				}
		
		}
	
		void cloneBallInstantiation ()
		{
				// Random.Range with int bounds excludes the upper bound, so indices 0 to 7 are
				// picked and Colorballs needs at least eight entries.
				clone1 = (GameObject)Instantiate (mScript.Colorballs [Random.Range (0, 8)], clone1Pos, transform.rotation);
				clone2 = (GameObject)Instantiate (mScript.Colorballs [Random.Range (0, 8)], clone2Pos, transform.rotation);
				clone3 = (GameObject)Instantiate (mScript.Colorballs [Random.Range (0, 8)], clone3Pos, transform.rotation);
		}
}
