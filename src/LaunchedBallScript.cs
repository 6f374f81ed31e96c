/*
 * Handles a shot ball landing on the board. On a hit with a coloured ball or the top bar, it plays
 * a sound if sound is on, converts its position to a grid cell and, if that cell is empty, records
 * it in MyScript1's grid and BallObject arrays, snaps it there and freezes it. It then runs either
 * the pending power-up's checkSame or the normal match check, shifts the follow object by the new
 * row count and signals the launcher that the throw is done. Static colX and rowY expose the
 * landing cell to other scripts.
 */
using UnityEngine;

public class LaunchedBallScript : MonoBehaviour {

	private MyScript1 mScript;
	public static int lBally,lBallx;
	private float newXposBall,newYposBall;
	private int colorValues;
	public static int colX,rowY;
	private CheckingScript chkScript;
	private int cRow;
	public Vector3 mainObjPos;
	private GameObject MainObj;
	public GameObject followObjforMainObj;
	public GameObject PowerManagerObject;
	private RowDestroyerPowerScript rowDestPowScript;
	private AdjecentBallDestroyPowerScript adjBallPowScript;
	private AdjecentBallColorChangerPowerScript adjColPowScript;
	private ColorBombPowScript colorBomPowScript;

	// Use this for initialization
	void Start () 
	{
		// Looks up scene objects by name; each must exist with these components, or the later
		// calls fail.
		MainObj=GameObject.Find("MainObject");	
		followObjforMainObj=GameObject.Find("FollowObj");
		mScript=MainObj.GetComponent<MyScript1>();		
		chkScript=GameObject.Find("check").GetComponent<CheckingScript>();
		PowerManagerObject = GameObject.Find("PowerManager");
		rowDestPowScript = PowerManagerObject.GetComponent<RowDestroyerPowerScript>();
		adjBallPowScript = PowerManagerObject.GetComponent<AdjecentBallDestroyPowerScript>();
		adjColPowScript = PowerManagerObject.GetComponent<AdjecentBallColorChangerPowerScript>();
		colorBomPowScript = PowerManagerObject.GetComponent<ColorBombPowScript>();

	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision)
	{
		GameObject.Find ("ExchangeBall").GetComponent<Collider>().enabled = true;
		// Only collisions with these clone names or the top bar count; hits on any other object
		// skip all of the handling below.
		if(collision.gameObject.name=="yellow(Clone)"||collision.gameObject.name=="green(Clone)"||collision.gameObject.name=="blue(Clone)"||collision.gameObject.name=="black(Clone)"||collision.gameObject.name=="pink(Clone)"||collision.gameObject.name=="purple(Clone)"||collision.gameObject.name=="red(Clone)"||collision.gameObject.name=="white(Clone)"||collision.gameObject.name=="TopBar(Clone)")
		{
			if(LeftPanelScript.isSoundOn)
			{
				gameObject.AddComponent<AudioSource>();
				GetComponent<AudioSource>().clip = Resources.Load("BubbleAdd") as AudioClip;
				GetComponent<AudioSource>().Play();
			}
			PowersBtnScript.isOneClickOnPow=true;
			// Shared flag, cleared here, so a single throw is placed once even if several
			// collisions arrive.
			if(launcherScript.isBallCollided)
			{
				launcherScript.isBallCollided=false;
					
				mainObjPos=MainObj.transform.position;
				// topYpos is row 0's y: the main object's y plus 6, truncated to int.
				mScript.topYpos=(int)mainObjPos.y+6;
				// Parenting keeps the ball moving with the board when the board slides up or down.
				transform.parent =GameObject.Find("MainObject").transform;
				ScoreScript.remainsMoves--;
				print ("After remainsMoves=="+ScoreScript.remainsMoves);
				// World position to grid cell. Rows count down from topYpos. Even rows sit 0.5
				// further left, so their x gets 0.5 added before rounding, and the 3 offsets
				// startX of -3. For example, y = topYpos - 2 and x = -2.5 gives row 2, column 1.
				lBally=mScript.topYpos-(int)Mathf.Round(transform.position.y);	
				if(lBally%2==0)
					lBallx=3+(int)Mathf.Round(transform.position.x+0.5f);
				else
					lBallx=3+(int)Mathf.Round(transform.position.x);
				Debug.Log("lBally== "+lBally+"lBallx== "+lBallx);
				Debug.Log("GGGGGGGGGGGGGGGGGGG---== "+mScript.grid[lBally,lBallx]);
				// A negative value marks an empty cell; an occupied cell skips all of the
				// placement below.
				if(mScript.grid[lBally,lBallx]<0){
				mScript.BallObject[lBally,lBallx]=gameObject;
				// Turns the cell back into its centre: even row column 1 gives x -2.5, odd row
				// column 1 gives x -2.
				newYposBall=mScript.topYpos-lBally;
				if(lBally%2==0)
				{
					newXposBall=lBallx-3.5f;
				}
				else
				{
					newXposBall=lBallx-3.0f;
				}
				colX=lBallx;
				rowY=lBally;
				BallAnimationEffectScript.hitColNum=lBallx;
				mScript.grid[lBally,lBallx]=BallesColorValueGetScript.BallColorValue(gameObject.name);
				AdjecentBallAnimEffect.BallsAnimEffect(lBally,lBallx,mScript);
				// Removing the Rigidbody and this script stops physics and keeps this handler from
				// running again for the placed ball.
				Destroy(mScript.BallObject[lBally,lBallx].GetComponent<Rigidbody>());
				Destroy(mScript.BallObject[lBally,lBallx].GetComponent<LaunchedBallScript>());
				mScript.BallObject[lBally,lBallx].transform.position=new Vector3(newXposBall,newYposBall,0);
				// Only one power flag is used per shot, checked in this order. Each branch clears
				// its flag, passes the ball's colour value and cell to that power's checkSame,
				// then removes the effect children at indexes 1 and 2.
				if(PowersBtnScript.isPowRowClear)
				{
					PowersBtnScript.isPowRowClear=false;
					rowDestPowScript.checkSame( BallesColorValueGetScript.BallColorValue(gameObject.name),rowY,colX);
					GameObject effectAnim = gameObject.transform.GetChild(1).gameObject;
					GameObject effectAnim2 = gameObject.transform.GetChild(2).gameObject;
					Destroy(effectAnim); 
					Destroy(effectAnim2);
				}
				else if(PowersBtnScript.isPowColorChanger)
				{
					PowersBtnScript.isPowColorChanger = false;
					adjColPowScript.checkSame( BallesColorValueGetScript.BallColorValue(gameObject.name),rowY,colX);
					GameObject effectAnim = gameObject.transform.GetChild(1).gameObject;
					GameObject effectAnim2 = gameObject.transform.GetChild(2).gameObject;
					Destroy(effectAnim); 
					Destroy(effectAnim2);
				}
				else if(PowersBtnScript.isPowAdjecentBlast)
				{	
					PowersBtnScript.isPowAdjecentBlast = false;
					adjBallPowScript.checkSame(BallesColorValueGetScript.BallColorValue(gameObject.name),rowY,colX);
					GameObject effectAnim = gameObject.transform.GetChild(1).gameObject;
					GameObject effectAnim2 = gameObject.transform.GetChild(2).gameObject;
					Destroy(effectAnim); 
					Destroy(effectAnim2);
				}
				else if(PowersBtnScript.isPowColorBlast)
				{
					PowersBtnScript.isPowColorBlast = false;
					colorBomPowScript.checkSame(BallesColorValueGetScript.BallColorValue(gameObject.name),rowY,colX);
					GameObject effectAnim = gameObject.transform.GetChild(1).gameObject;
					GameObject effectAnim2 = gameObject.transform.GetChild(2).gameObject;
					Destroy(effectAnim); 
					Destroy(effectAnim2);
				}
				else
				{
			      // Normal shot: count is reset and isMainBall set before checkSame, and only
			      // child 1 is removed.
			      chkScript.isMainBall=true;
				  chkScript.count=0;
				  chkScript.checkSame(BallesColorValueGetScript.BallColorValue(gameObject.name),rowY,colX);
				  GameObject effectAnim = gameObject.transform.GetChild(1).gameObject;
				  	Destroy(effectAnim); 
				}
				// Recounts occupied rows and moves the follow object by the change.
				cRow=CurrentRowChecking.RowCountMethod(mScript);
				RowUpAndDownScript.FollowObjUpAndDown(cRow,followObjforMainObj,mScript);
				launcherScript.isThrownBallFunctionOver=true;

				}
			}
		}
	}
}
