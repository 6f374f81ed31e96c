/*
 * Swaps the current and next launcher balls when this button is clicked. A hit on this collider
 * while the static isBallSwap is set swaps _launcherScript.clone and clone1. Update then lerps
 * each ball toward the other's spot and finally snaps both to fixed positions. For one second, set
 * by the wait coroutine, launching and the three power buttons are disabled.
 */
using UnityEngine;
using System.Collections;

public class _BallExchangeButtonScript : MonoBehaviour {
	GameObject clone;
	GameObject clone1;
	GameObject exChanger;
	public static bool isBallSwap;
	private Vector3 clonePos;
	private Vector3 clone1Pos;
	Vector3 exchPos;
	private int hitCount;
	private float speed;
	public float speedFact;
	bool isLerp;
	bool isFracCal;
	bool isReadyForClick;
	public GameObject colChangerPow;
	public GameObject colBlastPow;
	public GameObject adjBlastPow;
	// Use this for initialization
	void Start () {
		clone = _launcherScript.clone;
		clone1 = _launcherScript.clone1;
		isReadyForClick = true;
		hitCount =0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0) && isReadyForClick) {
			Ray leftRay=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (GetComponent<Collider>().Raycast (leftRay, out hitInfo, 1000) && isBallSwap) {
				_launcherScript.isMouseUpEnabled=false;
				colChangerPow.GetComponent<Collider>().enabled = false;
				colBlastPow.GetComponent<Collider>().enabled = false;
				adjBlastPow.GetComponent<Collider>().enabled = false;
				isReadyForClick=false;
				isLerp=true;
				isFracCal=true;
				exChanger = _launcherScript.clone;
				_launcherScript.clone = _launcherScript.clone1;
				_launcherScript.clone1 = exChanger;
				hitCount++;
				StartCoroutine("wait");
				// Positions are read after the swap, so the new clone starts from where the old
				// next ball was.
				clonePos = _launcherScript.clone.transform.position;
				clone1Pos = _launcherScript.clone1.transform.position;
			}
		}
		if (isLerp) {
			_launcherScript.clone.transform.position = Vector3.Lerp (clonePos, clone1Pos, speed);
			_launcherScript.clone1.transform.position = Vector3.Lerp (clone1Pos, clonePos, speed);
		}
		if (isFracCal) {
			// Within a frame, the lerp runs before speed grows by speedFact. With speedFact 0.05
			// the move lasts 20 frames. Both balls then snap to (0,-6.7,0) and (-3,-8,1), and the
			// new clone becomes _throwClone.
			speed = speed + speedFact;
			if (speed>=1f){
				speed = 0;
				isLerp=false;
				isFracCal = false;
				_launcherScript._throwClone =_launcherScript.clone;
				_launcherScript.clone.transform.position = new Vector3(0f,-6.7f,0f);					
				_launcherScript.clone1.transform.position = new Vector3(-3f,-8f,1f);
			}
				
		}
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds (1f);
		isReadyForClick = true;
		colChangerPow.GetComponent<Collider>().enabled = true;
		colBlastPow.GetComponent<Collider>().enabled = true;
		adjBlastPow.GetComponent<Collider>().enabled = true;
		_launcherScript.isMouseUpEnabled=true;
	}


}
