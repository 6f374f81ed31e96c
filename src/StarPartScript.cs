using UnityEngine;

public class StarPartScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Once no particles are alive, the whole object is removed.
			if(!GetComponent<ParticleSystem>().IsAlive() ){
			Destroy(gameObject);
		}
	}
}
