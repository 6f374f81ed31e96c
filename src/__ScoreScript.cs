/*
 * Shows the score and the remaining moves every frame, and fires the board animation at start and
 * whenever isBoardUp is raised. While isReadyProgress is set it eases a progress slider toward the
 * score divided by 200.
 */
using UnityEngine;

public class __ScoreScript : MonoBehaviour
{
	public static float __scoreVal=0;
	public GameObject scoreObj;
	private UISlider uSlider;
	private float speed;
	private float lastproScore;
	public float speedFact;
	public static bool isReadyProgress;



	public GameObject scoreText;
	public GameObject noOfMoveText;
	public static int __remainsMoves;
	private __MyScript1 mScript;



	//For Boards
	public GameObject boardObj;
	private Animator boardAnim;
	public static bool isBoardUp;


	// Use this for initialization
	void Start () 
	{

		mScript=GameObject.Find("MainObject").GetComponent<__MyScript1>();//main object

		boardAnim=boardObj.GetComponent<Animator>();
		uSlider=scoreObj.GetComponent<UISlider>();

		__scoreVal=0;
		isBoardUp = false;
		Debug.Log("__remainsMoves:: "+mScript.NoOfMoves);

		boardAnim.SetTrigger("boardUpTrigger");//board
	}

	
	// Update is called once per frame
	void Update() 
	{


		if(isBoardUp)
		{
			isBoardUp = false;
			boardAnim.SetTrigger("boardUpTrigger");
		}


		noOfMoveText.GetComponent<TextMesh>().text=__remainsMoves.ToString();

		scoreText.GetComponent<TextMesh>().text=__scoreVal.ToString();



		if(isReadyProgress)
		{
			// With speedFact 0.05 the ease takes 20 frames. After that, lastproScore holds the
			// value reached, and the next ease starts from it.
			speed=speed+speedFact;
		}
		
		if(speed>=1)
		{
			speed=0;
			isReadyProgress=false;
			lastproScore=__scoreVal/200;
		}
		
		if(isReadyProgress)
		{	
			// A score of 100 gives a slider target of 0.5.
			uSlider.value=Mathf.Lerp(lastproScore,__scoreVal/200,speed);
		}
	}
}
