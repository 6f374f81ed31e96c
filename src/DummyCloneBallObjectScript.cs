/*
 * On Start, spawns a random prefab from MyScript1.Colorballs at this object's pose;
 * Random.Range(0,8) needs at least eight entries.
 */
using UnityEngine;

public class DummyCloneBallObjectScript : MonoBehaviour {
	private MyScript1 mScript;
	public GameObject dummyBall;
	public DummyCloneBallObjectScript()
	{
	}
	void Start () {
		mScript = GameObject.Find("MainObject").GetComponent<MyScript1>();
		dummyBall = Instantiate(mScript.Colorballs[Random.Range(0, 8)], new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
	}
	
	void Update () {
	
	}
}
