using UnityEngine;
using System.Collections;

public class CloudInstanceiateScript : MonoBehaviour {

    public GameObject NGUI_Cloude;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Calling the iterator without StartCoroutine never runs its body, so nothing is spawned
	    // from here.
	    waitForCloude(Random.Range(5f, 6.5f));
	}

    IEnumerator waitForCloude(float waitTime)
    {
        GameObject go = Instantiate(NGUI_Cloude, new Vector3(3f,
                  Random.Range(0f, 1.5f), 0), Quaternion.identity) as GameObject;
        yield return new WaitForSeconds(waitTime);
    }
}
