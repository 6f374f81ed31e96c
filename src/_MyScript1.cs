/*
 * Loads the level text, builds the ball grid and its GameObjects, and tears them down. Start
 * splits the text asset into levels at blank lines and picks the level saved under
 * "_levelCountPref". It then sets the moves to half the element count and sizes both arrays with
 * 1000 spare rows. The first Update after Start places the top bar at the screen's top edge, turns
 * each digit into a grid value, and spawns a prefab for every non-negative one. It fills the spare
 * rows with -3 to mark empty cells. ResetAll destroys every ball object and stops the launcher.
 */
using UnityEngine;

public class _MyScript1 : MonoBehaviour
{

	public TextAsset LevelDataTextFile;
	string myString;
	public int NoOfRows;

	public int topYpos;
	[HideInInspector]
	public int[,] grid;
	public System.Collections.Generic.List<GameObject> Colorballs;
	public GameObject[,] BallObject;
	[HideInInspector]
	public string[] lines;
	[HideInInspector]
	public string[] LevelLines;
	int startX;
	int startY;
	int row;
	int column;
	public static int intI;
	[HideInInspector]
	public string tempBall;
	public static int levelCount;

	public int NoOfMoves;
	Vector3 originalPos;

	[HideInInspector]
	public int avlblBallRowCount;

	public GameObject topBarObj;
	GameObject tempTopBarObj;

	public int RowEven;
	public int RowOdd;

	public GameObject powerMangerObj;
	public int totalElements;
    public GameObject exchangerObj;

    public GameObject playText;
    GameObject tempPlayText;

    public static bool isBallInst=false; 
	// Use this for initialization
	void Start ()
	{
        tempPlayText=Instantiate(playText, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
		levelCount = PlayerPrefs.GetInt ("_levelCountPref");
		myString = LevelDataTextFile.text;
		// Levels in the text asset are separated by a blank line.
		LevelLines = myString.Split (new string[]{ "\n\n" }, System.StringSplitOptions.None);
		setDataForLevels ();
		noOfElementsCount ();
		// Example: 40 counted characters give 20 moves.
		NoOfMoves=totalElements/2;
		// Rows: level rows plus moves plus 1000 spare rows. Even-index rows use RowOdd columns and
		// odd-index rows RowEven, so the width is RowOdd.
		grid = new int[lines.Length + NoOfMoves + 1000, RowOdd];
		BallObject = new GameObject[lines.Length+ NoOfMoves + 1000, RowOdd];
		startX = (-8);
		startY = (8);
		intI = 0;
		isBallInst = true;
		originalPos = transform.position;
		print("levelCount in spinner===== "+levelCount);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isBallInst) {
			//reposition the top obj
			Vector3 screenAspect = new Vector3 (Screen.width, Screen.height, 0);
			Vector3 worldAspect = Camera.main.ScreenToWorldPoint (screenAspect);
			Destroy (tempTopBarObj);
			tempTopBarObj = (GameObject)Instantiate (topBarObj, new Vector3 (-8.0f, worldAspect.y, 0.0f), Quaternion.identity);
			lineSpliter ();
			for (int i = 0; i < NoOfRows; i++) {
				tempBall = lines [i];
				tempBall = tempBall.Trim ();
				tempBall = tempBall.Replace (" ", string.Empty);
				for (int j = 0; j < tempBall.Length; j++) {
					// Character minus '0' gives the digit's value; a character below '0' yields a
					// negative value and no ball.
					grid [i, j] = tempBall [j] - '0';
					if (grid [i, j] >= 0) {
						avlblBallRowCount = i;
						if (i % 2 == 0) {
						// Cell (row, column) is placed at startX + column, startY - row, with odd
						// rows shifted right 0.5. Example: row 1, column 3 sits at (-4.5, 7)
						// relative to this object.
						BallObject [i, j] = (GameObject)Instantiate (Colorballs [grid [i, j]], new Vector3 (transform.position.x + startX + 1 * column, transform.position.y + startY - 1 * row, 0.0f), Quaternion.identity);
							BallObject [i, j].transform.parent = transform;
							powerMangerObj.GetComponent<_PowerUpsManager>().totalTypeOfBalls(BallObject[i,j]);
						} else {
						BallObject [i, j] = (GameObject)Instantiate (Colorballs [grid [i, j]], new Vector3 (transform.position.x + startX + 1 * column + .5f, transform.position.y + startY - 1 * row, 0.0f), Quaternion.identity);
							BallObject [i, j].transform.parent = transform;
							powerMangerObj.GetComponent<_PowerUpsManager>().totalTypeOfBalls(BallObject[i,j]);
						}
                        
					}
					column++;
				}
				column = 0;
				row++;
			}
			// Integer division. Example: 60 elements and 4 ball types give 60 / 4 / 3 = 5.
			_PowerUpsManager._collectedballs = totalElements/_PowerUpsManager._ballsTypeCount/3;
			print ("balls for enable=="+_PowerUpsManager._collectedballs);

            _CurrentRowChecking.RowCountMethod(GetComponent<_MyScript1>());
			// Every row below the level is marked -3 (empty) across its row's width, so landings
			// can fill it.
			for (int i = NoOfRows; i < NoOfRows + NoOfMoves + 1000; i++) {
				if (i % 2 == 0) {
					for (int j = 0; j < RowOdd; j++) {
						grid [i, j] = -3;
					}
				}
				if (i % 2 != 0) {
					for (int j = 0; j < RowEven; j++) {
						grid [i, j] = -3;
					}
				}
			}

			_SlideScript.isSlideUp = true;//to slide up at start of the game
			intI += lines.Length;
			row = 0;
			column = 0;
			isBallInst = false;
		} 


	}

	public void lineSpliter ()
	{
		// Splits on the newline character; lines holds the current level's rows.
		lines = LevelLines [levelCount].Split ("\n" [0]);
		NoOfRows = lines.Length;
	}

	public void ResetAll ()
	{
		exchangerObj.GetComponent<Collider>().enabled = false;
		for (int i = 0; i < lines.Length + NoOfMoves + 1000; i++) {
			
			if (i % 2 == 0) {
				for (int j = 0; j < RowOdd; j++) {
					Destroy (BallObject [i, j]);
				}
			}
			if (i % 2 != 0) {
				for (int j = 0; j < RowEven; j++) {
					Destroy (BallObject [i, j]);
				}
			}
		}
		_SlideScript.isSlideUp=false;

        _launcherScript.clone1.GetComponentInChildren<SpriteRenderer>().enabled = false;
        _launcherScript.clone.GetComponentInChildren<SpriteRenderer>().enabled = false;
            _launcherScript.isMouseUpEnabled = false;
            _launcherScript.throwBallCounter = 0;
        _DestroyedBallCountScript.resetAllDestBallCount();
	}

	public void setDataForLevels ()
	{
		lines = LevelLines [levelCount].Split ("\n" [0]);

		NoOfRows = lines.Length;
	}

	public void noOfElementsCount(){
		for (int i = 0; i < lines.Length; i++) {
			for (int j = 0; j < lines[i].Length; j++) {
				// Counts every character at or above '0', including spaces inside a line.
				if (lines [i] [j] >= '0') {
					totalElements++;
				}
			}
		}
	}

	public void stopAllOnDailog ()
	{
		_launcherScript.isMouseUpEnabled = false;
		Destroy (_launcherScript.clone1);
		Destroy (_launcherScript.clone);
	}
}
