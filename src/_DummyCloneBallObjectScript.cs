/*
 * On start, spawns a random one of the first eight Colorballs prefabs, index 0 to 7, at this
 * object's position and rotation and keeps it in dummyBall.
 */
using UnityEngine;

public class _DummyCloneBallObjectScript : MonoBehaviour {

	_MyScript1 mScript;
	public GameObject dummyBall;

	void Start ()
	{
        mScript = GameObject.Find("MainObject").GetComponent<_MyScript1>();

		dummyBall = Instantiate(mScript.Colorballs[UnityEngine.Random.Range(0 , 8)], new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
	}
	
	void Update () 
	{
	}
}
