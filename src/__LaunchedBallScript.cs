/*
 * Drives one launched ball from flight to its place in the grid. Its first contact with a grid
 * ball parents it to MainObject and snaps its local position to a hex-offset cell. It then writes
 * its color into the shared grid and BallObject arrays, plays the neighbor animation, and runs
 * either a pending power's checkSame or the normal match check. Finally it refreshes
 * __CurrentRowChecking. Bound hits are recorded and re-arm the collision handler. A ball more than
 * 10 units out is discarded and still costs a move.
 */
using System.Collections.Generic;
using UnityEngine;


public class __LaunchedBallScript : MonoBehaviour {

	private __MyScript1 mScript;
	/// <summary>
	/// Row and column of the last attached ball, shared statically.
	/// </summary>
	public static int lBally,lBallx;
	float newXposBall,newYposBall;
	int colorValues;
	public static int colX,rowY;
	
	private __CheckingScript chkScript;
	private __UnLinkedBallCheckingScript unCheckScript;
	
	GameObject __checkObj;
	int cRow;
	
	public Vector3 mainObjPos ;
	
	private GameObject MainObj;
	public GameObject followObjforMainObj;
	
	public GameObject PowerManagerObject;
	//Here starts the rotating effect of ball.




	public static Transform mainObjTransform;
	private Vector3 ballCollisionPoint;
	private bool isSideContacted;
	private float angleSpinDir;
	private Transform OncollisionTrans;


	/// <summary>
	/// World positions at each bound hit. spinAngleFinder reads the last one.
	/// </summary>
	private List <Vector3>boundHitPosList = new List<Vector3>();
	/// <summary>
	/// Ensures the launcher is told to prepare the next ball only once per launched ball.
	/// </summary>
	private bool isNextBallDue;

	private __AdjecentBallDestroyPowerScript adjBallPowScript;
	private __AdjecentBallColorChangerPowerScript adjColPowScript;

	private __ColorBombPowScript colorBomPowScript;
	private bool isOneTimeCollision;
	// Use this for initialization
	void Start () {
		isOneTimeCollision = true ;
		isNextBallDue=true;
		isSideContacted = false;
		MainObj = GameObject.Find("MainObject");
		followObjforMainObj = GameObject.Find("__FollowObj");
		
		__checkObj = GameObject.Find("_check");
		
		mScript = MainObj.GetComponent<__MyScript1>();
		
		chkScript = __checkObj.GetComponent<__CheckingScript>();
		unCheckScript = __checkObj.GetComponent<__UnLinkedBallCheckingScript>();
	
		PowerManagerObject = GameObject.Find("PowerManager");

		adjBallPowScript = PowerManagerObject.GetComponent<__AdjecentBallDestroyPowerScript>();

		adjColPowScript = PowerManagerObject.GetComponent<__AdjecentBallColorChangerPowerScript>();

		colorBomPowScript = PowerManagerObject.GetComponent<__ColorBombPowScript>();

		if (boundHitPosList != null) {
			boundHitPosList.Clear ();
		}
	}
	void Update(){
		// distance of the ball from the launch area
		float distance = (Vector3.Distance(transform.position, new Vector3(0,1,0)));
		// a ball that went too far is discarded
		if (distance >= 10){
			
			// Cancels any armed power and re-opens launching so the next shot can go ahead after a
			// discarded ball.
			__PowersBtnScript.__isOneClickOnPow = true ;
			__launcherScript.isBallInstantiated =true;
			__launcherScript.isMouseUpEnabled = true;
			__PowersBtnScript.isPowColorChanger = false;
			__PowersBtnScript.isPowAdjecentBlast = false;
			__PowersBtnScript.isPowColorBlast = false;
			
			chkScript.isMainBall = true;
			chkScript.count = 0 ;
			// The shared checker's state is reset first, as on the attach path.
			chkScript.checkSame(__BallesColorValueGetScript.BallColorValue(gameObject.name), 21, 8);
			
			print("After 10 _______________________");
			// A discarded ball still uses up one move.
			__ScoreScript.__remainsMoves -- ;
			__ScoreScript.isBoardUp=true;
			isOneTimeCollision = true;
			Destroy(gameObject);
		}
	}


	void OnCollisionEnter(Collision collision)
	{
		
		// Only the first collision of this ball with something other than a bound is processed;
		// later contacts are ignored.
		if(isOneTimeCollision)
		{
			isOneTimeCollision = false;
			// Any first contact, bounds included, releases the next ball.
			if(isNextBallDue)
			{
				isNextBallDue=false;
				__launcherScript.isBallInstantiated =true;
			}
			if(collision.gameObject.tag== "Bound")
			{
				// Re-arming here lets the contact after a bound bounce be processed too.
				isOneTimeCollision = true;
				isSideContacted = true;
				boundHitPosList.Add(gameObject.transform.position);
			}
			// Only the eight colored clones and FixedBall attach the ball. Any other non-bound
			// contact leaves isOneTimeCollision false, so later collisions are ignored.
			if(collision.gameObject .name=="yellow(Clone)" || collision.gameObject .name=="green(Clone)" || collision.gameObject .name=="blue(Clone)" ||collision.gameObject .name=="black(Clone)" || collision.gameObject .name=="pink(Clone)" ||collision.gameObject .name=="purple(Clone)" ||collision.gameObject .name=="red(Clone)" || collision.gameObject .name=="white(Clone)" || collision.gameObject .name=="FixedBall(Clone)" )
			{

				if(LeftPanelScript.isSoundOn)
				{
					gameObject.AddComponent<AudioSource>();
					GetComponent<AudioSource>().clip = Resources.Load("BubbleAdd") as AudioClip;
					GetComponent<AudioSource>().Play();
				}
				print("CollisionDetectionMode2D PanWithMouse ballCollisionPoint");
				
				
				__PowersBtnScript.__isOneClickOnPow = true ;
				
				// Parenting to MainObj puts localPosition into grid space for the cell math below.
				gameObject.transform.parent =MainObj.transform;
				mainObjTransform = MainObj.transform;
				OncollisionTrans = gameObject.transform;
				ballCollisionPoint = gameObject.transform.position;
				__ScoreScript.__remainsMoves -- ;
				__ScoreScript.isBoardUp=true;
				
				gameObject.layer=8;

				if(gameObject.layer == 8)
				{
					spinAngleFinder(boundHitPosList.Count,ballCollisionPoint,MainObj);
				}
				
				
				// The grid is written only when the launcher or side-ball flag says a throw is in
				// progress.
				if(__launcherScript.isBallCollided || __SideBallScript.isBallThrown)//When the balls hit each other 
				{
					mainObjPos = MainObj.transform.position;
					mScript.topYpos = 8;
					__launcherScript.isBallCollided = false;
					// Row = 8 − round(local y). Odd rows sit half a cell right, so their column
					// uses x − 0.5. For example, local (1.4, 5.2) gives row 3, column 8 +
					// round(0.9) = 9, and snaps to x = 9 − 7.5 = 1.5, y = 5.
					lBally = mScript.topYpos - (int)Mathf.Round(transform.localPosition.y);
					
					if(lBally % 2 == 0)
					{
						lBallx = 8 + (int)Mathf.Round(transform.localPosition.x);
					}
					else
					{
						lBallx = 8 + (int)Mathf.Round(transform.localPosition.x-0.5f);
					}
					
					// A negative grid value marks an empty cell. If the cell is taken, nothing is
					// written and the ball is not snapped.
					if(mScript.grid[lBally,lBallx] < 0)	//Detecting that the space is free for the ball.
					{
						mScript.BallObject[lBally,lBallx] = gameObject;
						newYposBall = mScript.topYpos - lBally;
						
						if(lBally % 2 == 0)
						{
							newXposBall = lBallx - 8;
						}
						else
						{
							newXposBall = lBallx - 7.5f;
						}
						
						colX=lBallx;
						rowY=lBally;
						
						mScript.grid[lBally,lBallx] = __BallesColorValueGetScript.BallColorValue(gameObject.name);
						
						__AdjecentBallAnimEffect.BallsAnimEffect(lBally,lBallx,mScript);
						
						// Removing the Rigidbody and this script makes the ball a static grid
						// member. Unity's Destroy is deferred, so the rest of this method still
						// runs.
						Destroy(mScript.BallObject[lBally,lBallx].GetComponent<Rigidbody>());
						Destroy(mScript.BallObject[lBally,lBallx].GetComponent<__LaunchedBallScript>());
						mScript.BallObject[lBally,lBallx].transform.localPosition = new Vector3(newXposBall,newYposBall,0);
						
						
						//------<<<<<<<<<<<<---------<<<<<<______________START___________>>>>>>>----->>>>>>>---------->>>>>>>>>>>>>-----------
						//----POWERS START HERE WHAT TO DO WHERE THE BALL FALLS------------
						

						if(__PowersBtnScript.isPowColorChanger)
						{
							// Only one power is applied, checked in this order. Its flag is
							// cleared and the ball's second child is destroyed before the power's
							// checkSame runs on this cell.
							__PowersBtnScript.isPowColorChanger = false ;
							
							GameObject tempObj = gameObject.transform.GetChild(1).gameObject;
							Destroy(tempObj);
							adjColPowScript.checkSame(__BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
						}
						else if(__PowersBtnScript.isPowAdjecentBlast)
						{
							__PowersBtnScript.isPowAdjecentBlast = false ;
							
							GameObject tempObj = gameObject.transform.GetChild(1).gameObject;
							Destroy(tempObj);
							adjBallPowScript.checkSame(__BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
						}
						else if(__PowersBtnScript.isPowColorBlast)
						{
							__PowersBtnScript.isPowColorBlast = false ;
							
							GameObject tempObj = gameObject.transform.GetChild(1).gameObject;
							Destroy(tempObj);
							colorBomPowScript.checkSame(__BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
							
						}
						else
						{
							// The shared checker's state is reset before each normal match check.
							chkScript.isMainBall = true;
							chkScript.count = 0 ;
							
							if(gameObject.layer == 8)
							{
								chkScript.checkSame(__BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
								
							}
						}
						// Rebuilds the highest row and the list of colors still on the board after
						// this change.
						__CurrentRowChecking.RowCountMethod(mScript);
						
						
						__launcherScript.isMouseUpEnabled = true;
						
					}
					
				}
			}
		}
	}
	
	
	//<>---------------------------------<> <>---------------------------------<> <>---------------------------------<> 
	public void spinAngleFinder(int count, Vector3 ballCol, GameObject mainObj)
	{
		// After a bound hit, the angle is taken between the path from the last bound hit to the
		// contact point and the path from the contact point to MainObj, using acos. Without a
		// bound hit, a fixed point (0,-5,0) and asin are used. angleSpinDir is only stored.
		if(isSideContacted)
		{
			// isSideContacted is set only together with an Add, so count is at least 1 here.
			Vector3 boundHitPos = boundHitPosList[count-1];
			Vector3 ballColPos = ballCol;
			Vector3 orientPos = mainObj.transform.position;
			
			Vector3 bPoint = ballColPos - boundHitPos;
			Vector3 cPoint = orientPos - ballColPos;
			float _BallAngleDir = Vector3.Angle(OncollisionTrans.right,(orientPos - ballColPos));
			
			float stopSlide = Vector3.Angle(cPoint.normalized,cPoint);
			angleSpinDir = Mathf.Acos(Vector3.Dot(bPoint.normalized, cPoint.normalized)) * Mathf.Rad2Deg;
			
			
			print(stopSlide);
			
			// The result only picks which direction message is printed.
			if(_BallAngleDir>90)
			{
				print("indirect Right");
			}
			if(_BallAngleDir<=90)
			{
				print("indirect Left");
				
			}
		} 
		else
		{
			Vector3 fixedPos = new Vector3(0,-5,0);
			Vector3 ballColPos = ballCol;
			Vector3 orientPos = mainObj.transform.position;
			
			Vector3 bPoint = ballColPos - fixedPos;
			Vector3 cPoint = orientPos - ballColPos;
			
			angleSpinDir = Mathf.Asin(Vector3.Dot(bPoint.normalized, cPoint.normalized)) * Mathf.Rad2Deg;
		}
		
	}
	//<>---------------------------------<> <>---------------------------------<> <>---------------------------------<> 
}
