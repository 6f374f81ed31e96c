using UnityEngine;

/// <summary>
/// Spins this sprite with a torque on start and adds angular drag during play so the spin slows
/// down.
/// </summary>
public class ExchangerScript : MonoBehaviour {

    SpriteRenderer ExchangerRenderer;
    Color clr;
	// Use this for initialization
	void Start () {

        // Assumes a Rigidbody and a SpriteRenderer are attached; otherwise Start throws.
        GetComponent<Rigidbody>().AddTorque(new Vector3(0, 0, -20));

        ExchangerRenderer = GetComponent<SpriteRenderer>();
        clr = ExchangerRenderer.color;
	}
	
	// Update is called once per frame
	void Update () {

        // Both flags are true while the level runs, so drag is applied once the completed or
        // failed dialog is on.
        if (!LevelCompletedDailogBoxScript.isCompleted || !LevelFailedDailogBoxScript.isFailed)
        {
            GetComponent<Rigidbody>().angularDrag = 1;
        }

        if(Input.GetKey("escape"))
        {
        }
	}
}
