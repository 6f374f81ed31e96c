using UnityEngine;

public class __BallsCheckerValue : MonoBehaviour {
	public int upTouchInt;

	// Use this for initialization
	void Start () {
		upTouchInt = 0;

	}
	
	// Update is called once per frame
	void Update () {

		// A Rigidbody is added once, only when the object is on layer 12, so those balls come
		// under physics.
		if (gameObject.layer ==12 && gameObject.GetComponent<Rigidbody> () == null) {

			gameObject.AddComponent<Rigidbody> ();
		}
		
	}
	void OnCollisionEnter(Collision collision){
		// Both the spawned and the scene-placed top bar count as a touch.
		if(collision.gameObject.name=="TopBar(Clone)"||collision.gameObject.name=="TopBar"){
			upTouchInt=1;
		}
	}
}
