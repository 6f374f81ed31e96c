/*
 * Each frame it writes the remaining moves and the score as text. While the static isReadyProgress
 * flag is true, it eases a slider toward the score divided by 200. Score and remaining moves are
 * static, so other scripts change them directly.
 */
using UnityEngine;

public class _ScoreScript : MonoBehaviour {

	public GameObject scoreObj;
	private UISlider uSlider;
	private float speed;
	public static float _scoreVal;
	private float lastproScore;
	public float speedFact;
	public static bool isReadyProgress;

	
	public GameObject scoreText;
	public GameObject noOfMoveText;
	public static int _remainsMoves; 
	private _MyScript1 mScript;

	// Use this for initialization
	void Start () {
		_scoreVal = 0f;
		mScript = GameObject.Find ("MainObject").GetComponent<_MyScript1> ();
		uSlider = scoreObj.GetComponent<UISlider>();

		// The serialized text fields are replaced by the first two children, so child 0 must hold
		// the moves text and child 1 the score text.
		noOfMoveText = transform.GetChild (0).gameObject;
		scoreText = transform.GetChild (1).gameObject;
		_remainsMoves = mScript.NoOfMoves;
	
	}
	
	// Update is called once per frame
	void Update () {

				noOfMoveText.GetComponent<TextMesh>().text = _remainsMoves.ToString();
		scoreText.GetComponent<TextMesh>().text = _scoreVal.ToString();
				if (isReadyProgress) {
						speed = speed + speedFact;
				}
				// speed rises by speedFact per frame. At 1 the flag clears and lastproScore
				// records the reached fraction as the start of the next ease, e.g. a score of 100
				// gives 0.5.
				if (speed >= 1.0f) {
						speed = 0;
						isReadyProgress = false;
						lastproScore = _scoreVal / 200.0f;
				}
				
				if (isReadyProgress) {
						uSlider.value = Mathf.Lerp (lastproScore, (_scoreVal / 200.0f), speed);
				}

	}
}
