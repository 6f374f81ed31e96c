/*
 * Shows the remaining moves and the score on TextMesh children 0 and 1 every frame and animates a
 * slider when another script sets isReadyProgress. The slider value is scoreVal/200, so a score of
 * 100 gives 0.5.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

	public static float scoreVal;

	public GameObject scoreObj;
	private UISlider uSlider;

	private float speed;
	private float lastproScore;
	public float speedFact;
	public static bool isReadyProgress;

	private GameObject scoreText;
	private GameObject noOfMoveText;

	public static int remainsMoves;

	private MyScript1 mScript;

	// Use this for initialization
	void Start () {

		scoreVal = 0f;

		mScript = GameObject.Find("MainObject").GetComponent<MyScript1>();

		uSlider = scoreObj.GetComponent<UISlider>();

		noOfMoveText = transform.GetChild (0).gameObject;
		scoreText = transform.GetChild (1).gameObject;

		// The move budget comes from MyScript1.NoOfMoves on the object named "MainObject".
		remainsMoves = mScript.NoOfMoves;
	}
	
	// Update is called once per frame
	void Update () {

		noOfMoveText.GetComponent<TextMesh> ().text = remainsMoves.ToString ();
		scoreText.GetComponent<TextMesh> ().text = scoreVal.ToString();

		if (isReadyProgress) {
			// speed grows by speedFact each frame; with speedFact 0.25, the slide takes four
			// frames.
			speed = speed + speedFact;

		}
		// Reaching 1 ends the animation and records the current scoreVal/200 as the start value
		// for the next one.
		if (speed >= 1.0f) {
			speed = 0f;
			isReadyProgress = false;
			lastproScore = scoreVal / 200;
		}

		if (isReadyProgress) {
			uSlider.value = Mathf.Lerp (lastproScore, scoreVal / 200, speed);
		}
	}
}
