/*
 * Moves a floating point label and adds its score. On its first frame Update turns on the timer;
 * speed then grows by speedFactor each frame and drives the move and fade. Outside Ball_Digger the
 * label flies to the object named PointsText and fades to 0.4 alpha; in Ball_Digger it rises 2.5
 * units and fades out. When speed reaches 1 the current scene's score is raised and the label is
 * destroyed.
 */
using UnityEngine;

public class Plus_10_Point_DestroyWithFed_Script : MonoBehaviour {
	
	private Vector3 startPos;
	private float speed;
	public float speedFactor;
	private TextMesh pointTextMesh;
	private Color textCol;
	private float randomX;
	private float RandomY;
	private bool isReady=true;

	private bool isSpeedCal;

	private GameObject pointTextObj;

	void Start () {
		startPos=transform.position;
		pointTextMesh=GetComponent<TextMesh>();
		textCol=pointTextMesh.color;
		randomX=Random.Range(startPos.x-3f,startPos.x+3f);
		RandomY=Random.Range(startPos.y-3f,startPos.y+3f);
		pointTextObj=GameObject.Find("PointsText");
	}

	void Update () {
		// This block runs before the one below it, so the first frame draws speed 0 and counting
		// starts the next frame; e.g. speedFactor 0.05 needs 20 increments.
		if(isSpeedCal){
			speed=speed+speedFactor;
			if(speed>=1f){
				speed=0f;
				isReady=false;
				isSpeedCal=false;
				if(Application.loadedLevelName=="Ball_Shooter"){
					string tempStr=GetComponent<TextMesh>().text;
					// Only text exactly "+10" adds 10; any other text adds 30.
					if(tempStr=="+10"){
						ScoreScript.scoreVal=ScoreScript.scoreVal+10;
					}
					else{
						ScoreScript.scoreVal=ScoreScript.scoreVal+30;
					}
				}
				if(Application.loadedLevelName=="Ball_Spinner"){
					string tempStr=GetComponent<TextMesh>().text;
					if(tempStr=="+10"){
						_ScoreScript._scoreVal=_ScoreScript._scoreVal+10;
					}
					else{
						_ScoreScript._scoreVal=_ScoreScript._scoreVal+30;
					}
				}
				if(Application.loadedLevelName=="Ball_Digger"){
					string tempStr=GetComponent<TextMesh>().text;
					if(tempStr=="+10"){
						__ScoreScript.__scoreVal=__ScoreScript.__scoreVal+10;
					}
					else{
						__ScoreScript.__scoreVal=__ScoreScript.__scoreVal+30;
					}
				}
				// Destroyed in the frame speed reaches 1, so the label never reaches its end
				// position.
				Destroy(gameObject);
			}
		}

		if(isReady){
			isSpeedCal=true;
			if(Application.loadedLevelName=="Ball_Digger"){
				transform.position=Vector3.Lerp(startPos,new Vector3(startPos.x,startPos.y+2.5f,-4.5f),speed);
				pointTextMesh.color=Color.Lerp(textCol,new Color(textCol.r,textCol.g,textCol.b,0f),speed);
			}
			else{
				transform.position=Vector3.Lerp(startPos,pointTextObj.transform.position,speed);
				pointTextMesh.color=Color.Lerp(textCol,new Color(textCol.r,textCol.g,textCol.b,0.4f),speed);
			}
		}
	}
}
