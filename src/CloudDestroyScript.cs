/*
 * Sends a cloud left toward x = -14 at a random speed between 0.5 and 1 through its Rigidbody
 * velocity, and destroys it once it passes that x.
 */
using UnityEngine;

public class CloudDestroyScript : MonoBehaviour {

    Vector3 startPos;
    Vector3 endPos;
    Vector3 dirVector;
    float speed;
    

	// Use this for initialization
	void Start () {

        startPos = transform.position;
        endPos = new Vector3(-14, startPos.y,startPos.z);
        dirVector = (endPos - startPos).normalized;
        speed = Random.Range(0.5f, 1f);

        GetComponent<Rigidbody>().velocity = transform.TransformDirection(dirVector * speed);
        
	}
	
	// Update is called once per frame
	void Update () {

        if (gameObject.transform.position.x < -14)
        {
            Destroy(gameObject);
        }

	}
}
