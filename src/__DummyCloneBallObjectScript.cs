/*
 * On Start, spawns a random colored ball prefab from the main object's Colorballs at this object's
 * position and rotation, and keeps it in dummyBall.
 */
using UnityEngine;

public class __DummyCloneBallObjectScript : MonoBehaviour {
	private __MyScript1 mScript;
	public GameObject dummyBall;
	// Use this for initialization
	void Start () {
		mScript=GameObject.Find("MainObject").GetComponent<__MyScript1>();

		// Random.Range(0,8) yields 0 to 7, so Colorballs needs at least eight entries.
		dummyBall=(GameObject)Instantiate(mScript.Colorballs[Random.Range(0,8)],
		                                  new Vector3(transform.position.x,transform.position.y,transform.position.z),
		                                  transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
