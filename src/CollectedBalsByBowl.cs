using UnityEngine;

public class CollectedBalsByBowl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets all four bowl counters in FallingEffectsScript back to zero.
    /// </summary>
    public static void resetAllCollectedBallsByBowl()
    {
        FallingEffectsScript.bowl1PowerCount = 0;
        FallingEffectsScript.bowl2PowerCount = 0;
        FallingEffectsScript.bowl3PowerCount = 0;
        FallingEffectsScript.bowl4PowerCount = 0;
    }
}
