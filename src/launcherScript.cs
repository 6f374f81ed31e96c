/*
 * Aims and throws balls from the launcher. While both dialog flags are true, each frame turns the
 * mouse into a world point, derives an aim angle from the launcher, and rotates the launcher and
 * path sprite to it. On release the loaded ball (throwClone) gets a gravity-free Rigidbody whose
 * velocity is set 0.15 s later. Two balls are kept: clone sits in the launcher and clone1 waits
 * 2.5 left and 1 below; after a throw the waiting ball is promoted and slid along the SwitchPath
 * iTween path, and a new waiting ball is spawned when it arrives.
 */
using UnityEngine;
using System.Collections;

public class launcherScript : MonoBehaviour {
	
	public GameObject ball;
	public GameObject pathWay;
	private Vector3 clickPosition;
	private Vector3 launcherPos;
	public float angle;
	private bool isFirstTimeBallInst=true;
	private Vector3 worldPos;
	private Vector3 mousePos;
	private  MyScript1 mScript;




		
	private bool isValidAngle;
	[HideInInspector]
	public static GameObject clone;
	public static GameObject clone1;
	public static GameObject throwClone;
	public static bool isBallInstantiated;
	public static Vector3 veloVector;
	public static  bool isMouseUpEnabled;
	public static bool isBallCollided=false;
	private LineRenderer rayLine;
	public static int throwBallCounter;
	public GameObject GirlObj;
	private Animator girlObjAnimator;
	public GameObject glowPartObj;
	public float speed;
	public  static bool isThrownBallFunctionOver;
	private float SpeedValue;
	public float fraction;
	private bool isFractionStop;
	public static bool isThrowReady;
	private SpriteRenderer pathWaySpriteRndr;
	private	bool isMinTime;
	private float minTimeToHit;
	// Use this for initialization
	void Start () {
		isMinTime=false;
		minTimeToHit=Time.time;
		 girlObjAnimator=GirlObj.GetComponent<Animator>();
		 throwBallCounter=0;

		rayLine=GetComponent<LineRenderer>();
		launcherPos=transform.localPosition;

		ball.transform.localPosition=transform.localPosition;

		mScript=GameObject.Find("MainObject").GetComponent<MyScript1>();
		isBallCollided=false;
		isBallInstantiated=true;

		pathWaySpriteRndr=pathWay.GetComponent<SpriteRenderer>();
		pathWaySpriteRndr.enabled=false;
	}

	// Update is called once per frame


	void Update () {





		if(LevelCompletedDailogBoxScript.isCompleted && LevelFailedDailogBoxScript.isFailed)
		{
		mousePos =  new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.position.y); 
		worldPos = Camera.main.ScreenToWorldPoint( mousePos );
		// The angle is measured from the positive x axis in degrees: a point straight above the
		// launcher gives atan2(5, 0) = 90, one up and to the right gives 45, and only 35 to 145
		// counts as a valid aim.
		angle= Mathf.Atan2(worldPos.y - launcherPos.y, worldPos.x - launcherPos.x) * 180 / Mathf.PI;
		
		if(angle >=35 && angle <=145)
		{

			isValidAngle=true;
		}
		else 
		{
			isValidAngle=false;
		}
		// Each time the flag is raised, exactly one WaitForNextBall is started and the flag is
		// cleared, so a ball is loaded 0.7 s later.
		if (isBallInstantiated) {
			StartCoroutine ("WaitForNextBall");
			isBallInstantiated=false;
			}

		if(isValidAngle)
		{
			// Subtracting 90 makes the local up axis point along the aim: angle 90 gives no
			// rotation, and angle 45 gives -45 about z.
			gameObject.transform.rotation=Quaternion.Euler(new Vector3(0,0,angle-90));

			if(Input.GetMouseButtonDown(0))
			{
			pathWaySpriteRndr.enabled=true;
			pathWay.transform.rotation=Quaternion.Euler(new Vector3(0,0,angle-90));

			// No ball waits in the launcher until WaitForNextBall spawns the first, 0.7 s in.
			if(throwClone){
				pathWaySpriteRndr.color=BallesColorValueGetScript.BallColor(throwClone.name);
			}
			}
			if(Time.time>minTimeToHit + 1.5f)
			{	
				isMinTime=true;
			}

		// A throw needs a valid angle, mouse-up enabled, more than 1.5 s since the last throw or
		// Start, and the cursor above y = -1.5; isMouseUpEnabled is cleared here and set again by
		// wait.
		if(Input.GetMouseButtonUp(0) && isMouseUpEnabled && isMinTime && worldPos.y> -1.5f )
		{
			PowersBtnScript.isOneClickOnPow=false;
			isMinTime=false;
			minTimeToHit=Time.time;
			GirlObj.GetComponent<Animator>().SetTrigger("Throw_Trigger");
			isMouseUpEnabled=false;
		
			throwClone.AddComponent<Rigidbody>();
			throwClone.GetComponent<Rigidbody>().useGravity=false;

				// The velocity is fixed at release from the launcher's rotated up axis, so aim
				// changes during the 0.15 s delay do not affect it; at angle 90 and speed 10 it is
				// (0, 10, 0).
				veloVector=transform.TransformDirection(Vector3.up * speed);
				StartCoroutine("waitForThrow");
				throwBallCounter=throwBallCounter+1;
				throwClone.AddComponent<LaunchedBallScript>();
				isBallCollided=true;
				isBallInstantiated=true;
				BallExchangeButtonScript.isBallSwap=false;
			if(LeftPanelScript.isSoundOn){
				GetComponent<AudioSource>().Play();
			}				
		}
		}


if(angle >= 35 && angle <80)
{	
	girlObjAnimator.SetInteger("LeftTurn",1);
	girlObjAnimator.SetInteger("LeftRightTurn",2);
}

	if(angle>=80 && angle <100)
	{
		girlObjAnimator.SetInteger("RightTurn",0);
		girlObjAnimator.SetInteger("LeftTurn",0);
	}

	if(angle>=100 && angle <145)
	{
		girlObjAnimator.SetInteger("RightTurn",1);
		girlObjAnimator.SetInteger("LeftRightTurn",1);
	}			

if(Input.GetMouseButtonUp(0))
{
	pathWaySpriteRndr.enabled=false;				
}

		if(isThrownBallFunctionOver)
		{
			isThrownBallFunctionOver=false;
			StartCoroutine("wait");
		}


		// SpeedValue advances by fraction per frame, so fraction 0.05 reaches 1 after 20 frames;
		// it is clamped to 1 before the final PutOnPath, so the ball ends exactly on the path's
		// end.
		if(isFractionStop)
		{
			SpeedValue=SpeedValue+fraction;

			if(SpeedValue>=1)
			{
				int ballToinst=CurrentRowChecking.BallToInst();
				isFractionStop=false;
				SpeedValue=1;
				clone1= (GameObject)Instantiate(mScript.Colorballs[ballToinst],new Vector3(transform.position.x-2.5f,transform.position.y-1,1),transform.rotation);
                BallExchangeButtonScript.isBallSwap=true;
			}
				iTween.PutOnPath(clone,iTweenPath.GetPath("SwitchPath"),SpeedValue);
		}
	}
}

	void cloneBallInstantiation()
	{
		if(isFirstTimeBallInst)
		{
            BallExchangeButtonScript.isBallSwap=true;
			isFirstTimeBallInst=false;
			int ballToinst=CurrentRowChecking.BallToInst();
			int ballToinst1=CurrentRowChecking.BallToInst();
			clone= (GameObject)Instantiate(mScript.Colorballs[ballToinst],new Vector3(transform.position.x,transform.position.y,0),transform.rotation);
			clone1= (GameObject)Instantiate(mScript.Colorballs[ballToinst1],new Vector3(transform.position.x-2.5f,transform.position.y-1,1),transform.rotation);		
			throwClone=clone;
		}
		else
			{
			SpeedValue=0;
			isFractionStop=true;
			clone=clone1;
			throwClone=clone;
			}		
		BasketBall_Script.isBasketBallsChanged=true;

	}

	IEnumerator WaitForNextBall()
	{
		yield return new WaitForSeconds (0.7f);
		cloneBallInstantiation ();
	}

IEnumerator wait()
{
	yield return new WaitForSeconds (0.3f);		
	isMouseUpEnabled=true;
}

	IEnumerator waitForThrow()
	{
		yield return new WaitForSeconds (0.15f);
		throwClone.transform.position=new Vector3(throwClone.transform.position.x,throwClone.transform.position.y,0);
				throwClone.GetComponent<Rigidbody>().velocity=veloVector;
		GameObject glowPart=(GameObject)Instantiate(glowPartObj,throwClone.transform.position,transform.rotation);
		glowPart.transform.parent=clone.transform;
		isThrowReady=false;
}
}
