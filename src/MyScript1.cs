/*
 * Builds the ball grid for the current level. Start reads the level text, splits it into levels on
 * blank lines, picks the one at the saved levelCountPref index, counts its cells and sizes the
 * grid and BallObject arrays. The next Update then adds the top bar, turns each digit into a grid
 * value and a ball object, and marks every spare row empty with -3. Other scripts read and write
 * grid, BallObject, topYpos and avlblBallRowCount, and ResetAll clears the board at level end.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyScript1 : MonoBehaviour {

	public TextAsset LevelDataTextFile;
	private string myString;
	public int NoOfRows,topYpos;
	[HideInInspector]
	public int [,] grid ;
	public List<GameObject> Colorballs;
	public GameObject [,] BallObject ;
	[HideInInspector]
	public string[] lines;
	[HideInInspector]
	public string[] LevelLines;

	private int startX,startY,row,column;
	public static int intI;
	[HideInInspector]
	public string tempBall;
	public static int levelCount;
	public static bool isBallInst = false;
	public int NoOfMoves;
	private Vector3 originalPos;
	[HideInInspector]
	public int avlblBallRowCount;
	public GameObject topBarObj;
	private GameObject tempTopBarObj;
	public GameObject powerMangerObj;
	public int totalElements;

	// Use this for initialization
	void Start () 
	{		
		Application.targetFrameRate=30;
		levelCount = PlayerPrefs.GetInt("levelCountPref");
		myString = LevelDataTextFile.text;
		// Levels are separated by a blank line, and rows within a level by single newlines.
		LevelLines = myString.Split(new string[] { "\n\n" }, System.StringSplitOptions.None);
		setDataForLevels();
		noOfElementsCount();
		// Moves are half the cell count by integer division: 41 cells give 20.
		NoOfMoves=totalElements/2;
		// Rows past the level leave room for shot balls attached below it: one per move plus 1000.
		grid = new int [lines.Length+NoOfMoves+1000, 8];
		BallObject=new GameObject[lines.Length+NoOfMoves+1000,8];
		startX=-3;startY=+6;
		intI=0;
		isBallInst = true;
		originalPos = transform.position;
		print ("levelCount===== "+levelCount);
	} 
	
	// Update is called once per frame
	void Update () 
	{
		// The flag is set in Start, so the board is built in the first Update and the flag is
		// cleared at the end.
		if(isBallInst)
		{
			Destroy(tempTopBarObj);
			tempTopBarObj=(GameObject)Instantiate(topBarObj,new Vector3(0,gameObject.transform.position.y+startY+0.8f,0),Quaternion.identity);
			tempTopBarObj.transform.parent=this.transform;
			lineSpliter();
				for(int i=0;i<NoOfRows;i++)
				{
						tempBall=lines[i];
						tempBall=tempBall.Trim().Replace(" ",string.Empty);
						for(int j=0;j<tempBall.Length;j++)
						{
								// Digit characters give 0 to 9, an index into Colorballs; a
								// character below '0' gives a negative value, which marks an empty
								// cell.
								grid[i,j]=tempBall[j]-'0';
								if(grid[i,j]>=0)
								{
										// Ends as the index of the last row that holds a ball.
										avlblBallRowCount=i;
										if(i%2==0)
										{
											// Odd rows shift 0.5 to the right to stagger the grid.
											BallObject[i,j]=(GameObject)Instantiate(Colorballs[grid[i,j]],new Vector3(gameObject.transform.position.x+startX+1.0f*column,gameObject.transform.position.y+startY-1.0f*row,0),Quaternion.identity);
											BallObject[i,j].transform.parent=this.transform;
											powerMangerObj.GetComponent<PowerUpsManager>().totalTypeOfBalls(BallObject[i,j]);
										}
										else
										{
											BallObject[i,j]=(GameObject)Instantiate(Colorballs[grid[i,j]],new Vector3(gameObject.transform.position.x+0.5f+startX+1.0f*column,gameObject.transform.position.y+startY-1.0f*row,0),Quaternion.identity);
											BallObject[i,j].transform.parent=this.transform;
											powerMangerObj.GetComponent<PowerUpsManager>().totalTypeOfBalls(BallObject[i,j]);
										}
								}
								column++;
						}
						column=0;
						row++;
				}
			// Integer division: 40 cells and 4 ball types give 5.
			PowerUpsManager.collectedballs=totalElements/PowerUpsManager.ballsTypeCount/2;
			print("balls for enable=="+PowerUpsManager.collectedballs);

				// Spare rows are empty: 8 cells in even rows and 7 in odd ones.
				for(int i=NoOfRows;i<NoOfRows+NoOfMoves+1000;i++)
				{
						if(i%2==0)
						{
								for(int j=0;j<8;j++)
								{
										grid[i,j]=-3;
								}
						}
						else
						{
								for(int j=0;j<7;j++)
								{
										grid[i,j]=-3;
								}
						}
				}
	
			CurrentRowChecking.RowCountMethod(GetComponent<MyScript1>());
			SlideScript.isSlideUp=true;
			intI+=lines.Length;
			row=0;column=0;		
			isBallInst=false;
		}
	}
	
	public void lineSpliter()
	{
		 lines = LevelLines[MyScript1.levelCount].Split('\n');
		 NoOfRows=lines.Length;
	}
	public void ResetAll()
	{
		// Walks the same rows and 8/7 column pattern as the fill loop.
		for (int i=0; i<lines.Length+NoOfMoves+1000; i++) {
			if(i%2==0)
			{
				for (int j=0; j<8; j++) {
					Destroy(BallObject[i,j]);
				}
			}
			else
			{
				for (int j=0; j<7; j++) {
					Destroy(BallObject[i,j]);
				}
			}
		}
		SlideScript.isSlideUp = false;
		launcherScript.clone1.GetComponentInChildren<SpriteRenderer>().enabled=false;
		launcherScript.throwBallCounter = 0;
	}

	public void setDataForLevels()
	{            
			lines = LevelLines[MyScript1.levelCount].Split('\n');
			NoOfRows=lines.Length;
	}

	public void noOfElementsCount()
	{
		for (int i=0; i<lines.Length; i++) {
			for (int j=0; j<lines[i].Length; j++) {
				// 48 is the character code of '0', so digits count as cells and spaces do not.
				if(lines[i][j]>=48)
					totalElements++;
			}
		}
	}

}
