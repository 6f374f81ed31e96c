using UnityEngine;

public class _collisionObjDestroyerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col){

		// Destroys anything on layer 10 that hits this object.
		if(col.gameObject.layer == 10){

			Destroy(col.gameObject);

		}



	}

}
