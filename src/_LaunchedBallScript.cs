/*
 * Handles a thrown ball's collisions. It counts wall bounces. When it hits a grid ball, it snaps
 * into the offset-row grid of the _MyScript1 on "MainObject" and writes its color value into that
 * grid. It then runs the checkSame of the one armed power-up, or else the ordinary match check.
 * Start must run first, because every scene object and power script is looked up there by name.
 * Other classes see the landing cell through the static lBally/lBallx and rowY/colX. The flags
 * isNextBallDue and isLevelCompOrFailed decide whether the launcher's static flags are set.
 * spinAngleFinder's angleRight is handed to _RowUpAndDownScript.FollowObjSpin.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class _LaunchedBallScript : MonoBehaviour
{

	/// <summary>
	/// Grid owner found in Start; its grid and BallObject arrays are indexed [row, column] with the
	/// values computed below.
	/// </summary>
	private _MyScript1 mScript;
	/// <summary>
	/// Row of the landing cell: mScript.topYpos minus the rounded local y.
	/// </summary>
	public static int lBally;
	public static int lBallx;
	private float newXposBall;
	private float newYposBall;
	int colorValues;
	/// <summary>
	/// colX and rowY copy lBallx and lBally once the cell is confirmed empty, and are passed to the
	/// checkSame calls.
	/// </summary>
	public static int colX;
	public static int rowY;
	_CheckingScript chkScript;
	_AdjecentBallDestroyPowerScript adjDestScript;
	public Vector3 mainObjPos;
	GameObject MainObj;
	public GameObject followObjforMainObj;
	public GameObject PowerManagerObject;
	public static Transform mainObjTransform;
	Vector3 ballCollisionPoint;

	bool isSideContacted;
	/// <summary>
	/// Ball position at each contact with a "Bound" object; spinAngleFinder uses only the last
	/// entry.
	/// </summary>
	List<Vector3> boundHitPosList = new List<Vector3> ();
	float angleSpinDir;
	float angleRight;
	float signValueOfAngle;
	GameObject sideBarBottomChildObj;
	/// <summary>
	/// Number of "Bound" contacts for this ball; on the fourth the ball is given up and destroyed.
	/// </summary>
	int ballColWithBound;
	/// <summary>
	/// Static, so the first qualifying collision of any ball clears it until the next ball's Start
	/// sets it again.
	/// </summary>
	public static bool isNextBallDue;
	GameObject checkObj;

    _RowDestroyerPowerScript rowDestPowScript;
    _AdjecentBallDestroyPowerScript adjBallPowScript;
    _AdjecentBallColorChangerPowerScript adjColPowScript;
    _ColorBombPowScript colorBomPowScript;

    /// <summary>
    /// Set true by each ball's Start and false by the level-completed and level-failed handlers;
    /// while false, a landing no longer sets _launcherScript.isMouseUpEnabled.
    /// </summary>
    public static bool isLevelCompOrFailed;
    /// <summary>
    /// Gate that lets one landing be handled; Bound and bowl contacts reopen it so the ball can
    /// still land after bouncing.
    /// </summary>
    bool isOneTimeCollision;
    bool isColWithLastBound;
    GameObject exchangerObj;
	// Use this for initialization
	void Start ()
	{
        isOneTimeCollision = true;
        // Because this static is reset here, a ball created after the level ended turns it back
        // on.
        isLevelCompOrFailed = true;
		isNextBallDue = true;
		isSideContacted = false;
		MainObj = GameObject.Find ("MainObject");
		followObjforMainObj = GameObject.Find ("FollowObj");
		// The seventh child of "SideBar" is switched between a solid "Bound" wall and an untagged
		// trigger as the ball bounces and lands.
		sideBarBottomChildObj = GameObject.Find ("SideBar").transform.GetChild (6).gameObject;
        exchangerObj = GameObject.Find("ExchangeBall");
        mScript = MainObj.GetComponent<_MyScript1> ();
		checkObj = GameObject.Find ("check");
		chkScript = checkObj.GetComponent<_CheckingScript> ();
		ballColWithBound = 0;
        isColWithLastBound = true;

        PowerManagerObject = GameObject.Find("PowerManager");
        rowDestPowScript = PowerManagerObject.GetComponent<_RowDestroyerPowerScript>();
        adjBallPowScript = PowerManagerObject.GetComponent<_AdjecentBallDestroyPowerScript>();
        adjColPowScript = PowerManagerObject.GetComponent<_AdjecentBallColorChangerPowerScript>();
        colorBomPowScript = PowerManagerObject.GetComponent<_ColorBombPowScript>();

       if(boundHitPosList != null){
            boundHitPosList.Clear();
        }
    }

	// Update is called once per frame
	void Update ()
	{

	}

	void OnCollisionEnter (Collision collision)
	{
        isColWithLastBound = true;
        if (isOneTimeCollision)
        {
            // Turns the exchanger's collider back on after _PowersBtnScript switched it off when a
            // power was armed.
            exchangerObj.GetComponent<Collider>().enabled = true;
            isOneTimeCollision = false;
            // Any other object closes the gate, so a second grid ball touched later is ignored.
            if (collision.gameObject.tag == "Bound" || collision.gameObject.name == "Bowl_5" || collision.gameObject.name == "Bowl_0")
            {
                isOneTimeCollision = true;
            }

            // Balls on layer 10 never report to the launcher and never clear isNextBallDue.
            if (isNextBallDue && gameObject.layer != 10)
            {
                Debug.Log("@@@@@@@@   Ball Inst-------------------------------------------------");
                _launcherScript._isBallInstantiated = true;
                isNextBallDue = false;
            }
            // Each wall contact makes the bottom bar solid so the ball can rebound off it, and
            // records the hit point for the spin calculation.
            if (collision.gameObject.tag == "Bound")
            {
                isSideContacted = true;
                boundHitPosList.Add(transform.gameObject.transform.position);
                sideBarBottomChildObj.tag = "Bound";
                sideBarBottomChildObj.GetComponent<Collider>().isTrigger = false;
                ballColWithBound++;
                // Example: the fourth wall contact makes ballColWithBound 4. The throw is then
                // dropped: armed powers are cleared, input and the power click are re-enabled, a
                // move is spent, the bottom bar goes back to a trigger, the match check runs and
                // the ball is destroyed.
                if (ballColWithBound > 3 && isColWithLastBound)
                {
                    isColWithLastBound = false;
                    _PowersBtnScript.isPowRowClear = false;
                    _PowersBtnScript.isPowColorChanger = false;
                    _PowersBtnScript.isPowColorBlast = false;
                    _PowersBtnScript.isPowAdjecentBlast = false;
					_launcherScript.isMouseUpEnabled = true;

                   
                    _ScoreScript._remainsMoves--;
                    
                    _PowersBtnScript._isOneClickOnPow = true;
                    sideBarBottomChildObj.tag = "Untagged";
                    sideBarBottomChildObj.GetComponent<Collider>().isTrigger = true;
                    chkScript.checkSame(_BallesColorValueGetScript.BallColorValue(gameObject.name), 18, 0);
                    chkScript.destroyMethod(_BallesColorValueGetScript.BallColorValue(gameObject.name));
                    
                    Destroy(gameObject);
                    Debug.Log("++++++++++++++++++++++++++");

                }
                
            }

            // A landing counts only against objects with one of these clone names, i.e. balls
            // already on the grid.
            if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)" || collision.gameObject.name == "blue(Clone)" ||
                   collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "pink(Clone)" || collision.gameObject.name == "purple(Clone)" ||
                   collision.gameObject.name == "red(Clone)" || collision.gameObject.name == "white(Clone)" || collision.gameObject.name == "FixedBall(Clone)")
            {
                
                if (LeftPanelScript.isSoundOn)
                {
                    // A new AudioSource is added on each landing that plays sound.
                    gameObject.AddComponent<AudioSource>();
                    GetComponent<AudioSource>().clip = Resources.Load("BubbleAdd") as AudioClip;
                    GetComponent<AudioSource>().Play();
                }

                print("launchedball script collision with ball");
                _PowersBtnScript._isOneClickOnPow = true;
                // Removing the Rigidbody stops physics moving the ball, so the position set below
                // holds.
                Destroy(gameObject.GetComponent<Rigidbody>());
                sideBarBottomChildObj.tag = "Untagged";
                sideBarBottomChildObj.GetComponent<Collider>().isTrigger = true;
                // Parenting to MainObj makes localPosition grid space, which the row and column
                // math below relies on.
                gameObject.transform.parent = MainObj.transform;
                mainObjTransform = MainObj.transform;
                transform.localRotation = Quaternion.Euler(Vector3.zero);
                ballCollisionPoint = gameObject.transform.position;
                // Only layer-8 balls compute the spin angle and spend a move here; other landings
                // do not.
                if (gameObject.layer == 8)
                {
                    spinAngleFinder(boundHitPosList.Count, ballCollisionPoint, MainObj);
                    _ScoreScript._remainsMoves--;
                    print(gameObject.name + "== collision with ==    " + collision.gameObject);
                }
               
                if (_launcherScript.isBallCollided||SideBallScript.isBallThrown)
                {
                    
                    mainObjPos = MainObj.transform.position;

                    // The grid maths assumes row 0 sits at local y 8.
                    mScript.topYpos = 8;
                    _launcherScript.isBallCollided = false;
                        // Example: local y 3.2 rounds to 3, so lBally = 8 - 3 = 5.
                        lBally = mScript.topYpos - Mathf.RoundToInt(transform.localPosition.y);

                        // Odd rows sit half a unit to the right, so 0.5 is removed before
                        // rounding. Example: row 5 at local x 2.4 gives round(1.9) = 2, so lBallx
                        // = 10. Even row at x -3.4 gives round(-3.4) = -3, so lBallx = 5.
                        if (lBally % 2 == 0)
                        {

                            lBallx = 8 + (int)Mathf.Round(transform.localPosition.x);
                        }
                        else
                        {
                            lBallx = 8 + (int)Mathf.Round(transform.localPosition.x - 0.5f);
                        }

					Debug.Log("ASSet UHGH---== "+mScript.grid[lBally,lBallx]+"lBally== "+lBally+"lBallx== "+lBallx);
                    // Only empty cells (negative, e.g. the -3 filler) accept the ball; 0 is a red
                    // ball's cell.
                    if (mScript.grid [lBally, lBallx] < 0) {
                        mScript.BallObject [lBally, lBallx] = gameObject;
                        // Inverse of the mapping above. Example: row 5, column 10 gives y = 3 and
                        // x = 10 - 7.5 = 2.5, the exact cell centre.
                        newYposBall = mScript.topYpos - lBally;
                        if (lBally % 2 == 0) {
                            newXposBall = lBallx - 8.0f;
                        } else {
                            newXposBall = lBallx - 7.5f;
                        }
                        colX = lBallx;
                        rowY = lBally;

                        // Stores the ball's color value so later checks see the cell as filled.
                        mScript.grid [lBally, lBallx] = _BallesColorValueGetScript.BallColorValue(gameObject.name);



                        _AdjecentBallAnimEffect.BallsAnimEffect (lBally, lBallx, mScript);

                        // Removes this script from the ball so it handles no further collisions;
                        // the rest of this call still runs.
                        Destroy (mScript.BallObject [lBally, lBallx].GetComponent<_LaunchedBallScript> ());
                       
                        mScript.BallObject [lBally, lBallx].transform.localPosition = new Vector3 (newXposBall, newYposBall, 0.0f);


                        // Only the first armed power in this order is applied and its flag
                        // cleared. Each power branch then destroys the child at index 1 of the
                        // ball.
                        if (_PowersBtnScript.isPowRowClear)
                        {
                            _PowersBtnScript.isPowRowClear = false;
                            rowDestPowScript.checkSame(_BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
                            GameObject tempChild = gameObject.transform.GetChild(1).gameObject;
                            Destroy(tempChild);
                            print("B1");
                        }
                        else if (_PowersBtnScript.isPowColorChanger)
                        {
                            _PowersBtnScript.isPowColorChanger = false;
                            adjColPowScript.checkSame(_BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
                            GameObject tempChild = gameObject.transform.GetChild(1).gameObject;
                            Destroy(tempChild);
                            print("B2");
                        }
                        else if (_PowersBtnScript.isPowAdjecentBlast)
                        {
                            _PowersBtnScript.isPowAdjecentBlast = false;
                            adjBallPowScript.checkSame(_BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
                            GameObject tempChild = gameObject.transform.GetChild(1).gameObject;
                            Destroy(tempChild);
                            print("B3");
                        }
                        else if (_PowersBtnScript.isPowColorBlast)
                        {
                            _PowersBtnScript.isPowColorBlast = false;

                            colorBomPowScript.checkSame(_BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
                            GameObject tempChild = gameObject.transform.GetChild(1).gameObject;
                            Destroy(tempChild);
                            print("B4");
                        }
                        else
                        {
                            // Ordinary landing: the checker's count is reset and the ball marked
                            // as the main one before checkSame searches from its cell.
                            chkScript.isMainBall = true;
                            chkScript.count = 0;
                            if (gameObject.layer == 8)
                            {
                                chkScript.checkSame(_BallesColorValueGetScript.BallColorValue(gameObject.name), rowY, colX);
                                chkScript.destroyMethod(_BallesColorValueGetScript.BallColorValue(gameObject.name));
                                
                                // Spin uses the angleRight from spinAngleFinder, which only
                                // layer-8 landings compute.
                                _RowUpAndDownScript.FollowObjSpin (_launcherScript.angleOnCollision, followObjforMainObj, mScript, angleRight);
                            }
                        }
						_CurrentRowChecking.RowCountMethod (mScript);
                        if (gameObject.layer != 10 && isLevelCompOrFailed)
                        {
                            
                            _launcherScript.isMouseUpEnabled = true;
                        }
                        // After landing the ball becomes a layer-8 grid ball.
                        gameObject.layer = 8;
                    }
                    else
                    {
                        // An occupied cell takes no second ball: this one is dropped, and the
                        // launcher fires again.
                        Destroy(gameObject);
                        // Destroy takes effect at the end of the frame, so gameObject.layer is
                        // still readable here.
                        if (gameObject.layer != 10 && isLevelCompOrFailed)
                        {
                            _launcherScript.isMouseUpEnabled = true;
                        }
                    }
                  
                }
            }
        }
	}
	/// <summary>
	/// Finds the signed angle at point A between the line to MainObj's position and the line to the
	/// landing point, and stores it in angleRight. A is the last wall-hit position if the ball
	/// touched a side, otherwise the fixed point (0, -9, 0). isSideContacted is cleared so the next
	/// call uses the fixed point unless a new wall hit occurs.
	/// </summary>
	public void spinAngleFinder (int count, Vector3 ballCol, GameObject mainObj)
	{

		if (isSideContacted) {
			isSideContacted = false;

			// isSideContacted is only set together with adding a position, so the list has at
			// least one entry here.
			Vector3 pointA = boundHitPosList [count - 1];
			Vector3 pointC = ballCol;
			Vector3 pointB = mainObj.transform.position;
			Vector3 ACvector = pointC - pointA;
			Vector3 ABvector = pointB - pointA;
			float tempAngle = Vector3.Angle (ABvector, ACvector);
			// 2D cross product of AB and AC. A positive sign (C anticlockwise of B as seen from A)
			// gives a negative angle, anything else a positive one. Mathf.Sign returns 1 for 0.
			float val = Mathf.Sign ((pointB.x - pointA.x) * (pointC.y - pointA.y) - (pointB.y - pointA.y) * (pointC.x - pointA.x));
			if (val == 1) {
				signValueOfAngle = -1.0f;
				angleRight = signValueOfAngle * tempAngle;
			} else {
				signValueOfAngle = 1.0f;
				angleRight = signValueOfAngle * tempAngle;
			}
		} else {
			Vector3 pointA = new Vector3 (0.0f, -9.0f, 0.0f);
			Vector3 pointC = ballCol;
			Vector3 pointB = mainObj.transform.position;
			Vector3 ACvector = pointC - pointA;
			Vector3 CBvector = pointB - pointC;
			Vector3 ABvector = pointB - pointA;
			float tempAngle = Vector3.Angle (ABvector, ACvector);
			float val = Mathf.Sign ((pointB.x - pointA.x) * (pointC.y - pointA.y) - (pointB.y - pointA.y) * (pointC.x - pointA.x));
			if (val == 1) {
				signValueOfAngle = -1.0f;
				angleRight = signValueOfAngle * tempAngle;
			} else {
				signValueOfAngle = 1.0f;
				angleRight = signValueOfAngle * tempAngle;
			}
		}
	}
}
