/*
 * Scrolls the level page vertically by mouse drag. While held, the page follows the pointer's y
 * offset from the press point and stays clamped. On release, a flick shorter than 0.3 seconds
 * becomes Rigidbody velocity that fades. diffrancePos is static so LevelLoader can tell a tap from
 * a drag.
 */
using UnityEngine;


public class LevelPageSlide : MonoBehaviour {

	Vector3 mousePos;
	Vector3 initialMousePos;
	Vector3 initialBgPos;
	Vector3 finalMousePos;

	public float topPoint;
	public float bottomPoint;

	public static float diffrancePos;
	Vector3 distanceVector;

	float elapsedTime,initialTime;
	float velocityValue;
	bool isDampReady;

	float refVelocity;
	
	void Start () {
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
			isDampReady=false;
			initialMousePos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));
			initialBgPos=transform.position;

			initialTime=Time.time;
		}

		if(Input.GetMouseButton(0)){

							mousePos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));
							diffrancePos=mousePos.y-initialMousePos.y;


							// The page follows the drag only at or below bottomPoint while
							// dragging up, or above topPoint while dragging down.
							if(transform.position.y<=bottomPoint && diffrancePos>0f ||transform.position.y> topPoint && diffrancePos<0f){
								transform.position=initialBgPos+new Vector3(0f,diffrancePos,0f);

								//Range Fix
								if(transform.position.y>bottomPoint){
									transform.position=new Vector3(0f,bottomPoint,0f);
								}
								if(transform.position.y < topPoint){
									transform.position=new Vector3(0f,topPoint,0f);
								}
							}


				}

		if(Input.GetMouseButtonUp(0)){
			finalMousePos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));
			// Keeps the page position at release so the next drag starts from it.
			initialBgPos=transform.position;
			isDampReady=true;
		}
	

			//Extra Fix
		if(transform.position.y>bottomPoint){
			transform.position=new Vector3(0f,bottomPoint,0f);
			Debug.Log("Bottom");
		}
		if(transform.position.y < topPoint){
			transform.position=new Vector3(0f,topPoint,0f);
			Debug.Log("Up");
		}

		if(isDampReady){
			elapsedTime=Time.time-initialTime;
			// elapsedTime counts from the press and keeps growing after release, so the value
			// shrinks over time; e.g. a 2-unit drag in 0.2 s gives 2/0.6 ≈ 3.33, and it falls
			// below 1 once elapsed passes about 0.67 s.
			velocityValue=(finalMousePos.y-initialMousePos.y)/(3f*elapsedTime);
			Debug.Log("velocityValue="+velocityValue);

			// Only a release within 0.3 s of the press sets velocity; a slower drag leaves the
			// page where it was dropped.
			if(elapsedTime>0f && elapsedTime<0.3f){
				velocityValue=Mathf.SmoothDamp(velocityValue,0f,ref refVelocity,0.5f);
				GetComponent<Rigidbody>().velocity=new Vector3(0f,velocityValue,0f);
				Debug.Log("inside damp");
			}

			// Below 1 in magnitude, motion stops and damping ends until the next release.
			if(velocityValue>-1f && velocityValue<1f){
				print("inside");
				GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,0f);
				isDampReady=false;
			}
		}

		if(Input.GetKey("escape")){
			Application.LoadLevel("ALL_Game");
		}
	}
}
