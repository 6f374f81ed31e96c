using UnityEngine;

public class CoinManagementScript : MonoBehaviour {

    public static int coinCount = 0;
	// Use this for initialization
	void Start () {

        // Every Start sets the shared count to 100, whatever it was before.
        coinCount = 100;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
