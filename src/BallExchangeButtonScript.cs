/*
 * Swaps the launcher's current ball with its next ball when this object is clicked, slides them
 * past each other and then places them at fixed spots. Update handles the click and swaps the
 * shared launcherScript.clone and clone1 references. It also blocks firing and the three power
 * buttons, then starts the wait coroutine that unblocks them 0.8 s later. While isLerp and
 * isFracCal are set, Update moves both balls one step each frame.
 */
using UnityEngine;
using System.Collections;

public class BallExchangeButtonScript : MonoBehaviour {

    GameObject clone, clone1;
    GameObject exChanger;
    public static bool isBallSwap;
    Vector3 clonePos;
    Vector3 clone1Pos;
    Vector3 exchPos;
    int hitCount;
    float speed;
    public float speedFact;

    bool isLerp;
    bool isFracCal;

    bool isReadyForClick;

    public GameObject colChangerPow, rowClearPow, adjBlastPow;

	// Use this for initialization
	void Start ()
    {
        clone = launcherScript.clone;
        clone1 = launcherScript.clone1;
        isReadyForClick = true;
        hitCount = 0;
	}
	
	// Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && isReadyForClick)
        {
            Ray currentRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            
            RaycastHit hitnfo;

            // A click counts only while the static isBallSwap is true; isReadyForClick stays false
            // until wait finishes, so a second click within 0.8 s is ignored.
            if (GetComponent<Collider>().Raycast(currentRay,out hitnfo, 1000) && isBallSwap)
            {
                launcherScript.isMouseUpEnabled = false;
                colChangerPow.GetComponent<Collider>().enabled= false;
                rowClearPow.GetComponent<Collider>().enabled = false;
                adjBlastPow.GetComponent<Collider>().enabled = false;

                isReadyForClick = false;
                isLerp = true;
                isFracCal = true;
                exChanger =  launcherScript.clone;
                launcherScript.clone = launcherScript.clone1;
                launcherScript.clone1 = exChanger;

                hitCount = hitCount + 1;

                // The coroutine is started by name, so renaming wait keeps it from running and
                // leaves input blocked.
                StartCoroutine("wait");

                // Positions are read after the swap, so the new clone slides from where clone1 sat
                // to the old clone's spot, and the other ball moves the opposite way.
                clonePos = launcherScript.clone.transform.position;
                clone1Pos = launcherScript.clone1.transform.position;
            }
        }
        
        if (isLerp)
        {
            launcherScript.clone.transform.position = Vector3.Lerp(clonePos, clone1Pos, speed);
            launcherScript.clone1.transform.position = Vector3.Lerp(clone1Pos, clonePos, speed);
        }
        if (isFracCal)
        {
            // speed grows by speedFact each frame; with speedFact 0.05 the slide ends after about
            // 20 frames. Both balls are then set to fixed positions, and clone becomes the ball to
            // throw.
            speed = speed + speedFact;

            if (speed >= 1)
            {
                speed = 0;
                isLerp = false;
                isFracCal = false;
                launcherScript.throwClone = launcherScript.clone;
                launcherScript.clone.transform.position = new Vector3(0, -4.5f, 0);
                launcherScript.clone1.transform.position = new Vector3(-2.5f, -5.5f, 1);
                print("inside ball exchange factorCal");
            }
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.8f);
        launcherScript.isMouseUpEnabled = true;
        colChangerPow.GetComponent<Collider>().enabled = true;
        rowClearPow.GetComponent<Collider>().enabled = true;
        adjBlastPow.GetComponent<Collider>().enabled = true;

        isReadyForClick = true;
    }
}
