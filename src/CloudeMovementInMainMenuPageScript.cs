using UnityEngine;

public class CloudeMovementInMainMenuPageScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // A fresh random speed is picked every frame, so the drift jitters between 0.35 and 0.55
        // units per second.
        transform.Translate(Vector3.left * Time.deltaTime * Random.Range(0.35f, 0.55f));
        // Local x near -5000 means off screen; the cloud wraps to between 5000 and 6000 and keeps
        // its y and z.
        if (transform.localPosition.x < -5000)
        {
            transform.localPosition = new Vector3(Random.Range(5000, 6000), transform.localPosition.y, 
                transform.localPosition.z);
        }
	}
}
