/*
 * Loads a text level file, picks one level block by the saved level index, and turns its digit
 * rows into a staggered grid of ball objects parented to this object. Start parses the file and
 * counts the ball characters to set the move budget. It sizes the grid and object arrays, then
 * raises the static isBallInst flag so the next Update builds the level once and clears the flag.
 * The build hands each ball to the power-up manager to count ball kinds, fills the rows past the
 * level with -3, and signals the slide and row-checking scripts. ResetAll destroys the built balls
 * and restores the starting positions.
 */
using UnityEngine;
using System.Collections.Generic;

public class __MyScript1 : MonoBehaviour
{
	public TextAsset LevelDataTextFile;
	
	private string myString;
	
	public int NoOfRows;
	
	
	public int topYpos;
	[HideInInspector]
	public int[,] grid;
	
	public List<GameObject> Colorballs;
	
	
	public GameObject[,] BallObject;
	
	[HideInInspector]
	public string[] lines;
	
	[HideInInspector]
	public string[] LevelLines;
	
	
	int startX;
	int startY;
	int row;
	int column;
	
	public static int intI;//start row for current scene

	
	public static bool isBallInst=false;
	
	[HideInInspector]
	public string tempBall;
	
	public static int levelCount;
	
	public int NoOfMoves;
	
	private Vector3 originalPos;
	
	
	[HideInInspector]
	public int avlblBallRowCount;
	
	public GameObject topBarObj;
	private GameObject tempTopBarObj;
	
	public int RowEven;
	public int RowOdd;
	
	public GameObject powerMangerObj;
	public int totalElements=0;
	
	
	
	void Start ()
	{
		levelCount=PlayerPrefs.GetInt("__levelCountPref");
		myString = LevelDataTextFile.text;
		// Levels are separated by a blank line, so LevelLines[levelCount] holds one level's rows;
		// levelCount must be a valid index into it.
		LevelLines=myString.Split(new string[] {"\n\n"}, System.StringSplitOptions.None);
		setDataForLevels();
		
		noOfElementsCount();
		
		// Integer division: 42 ball characters give 10 moves.
		NoOfMoves=totalElements/4;
		
		// Rows cover the level, the move budget and 1000 spare rows. Columns are RowOdd wide, so
		// no level row may hold more than RowOdd digits.
		grid=new int[lines.Length+NoOfMoves+1000,RowOdd];
		
		
		BallObject=new GameObject[lines.Length+NoOfMoves+1000,RowOdd];
		
		
		startX=-8;
		startY=8;
		
		intI=0;
		
		
		// Raised here so the first Update builds the level.
		isBallInst=true;
		
		originalPos=transform.position;
		
		__ScoreScript.__remainsMoves=NoOfMoves;
		
		
		Debug.Log("NoOfMoves============"+NoOfMoves);
	}
	
	
	
	void Update ()
	{
		if(isBallInst)
		{
			Destroy(tempTopBarObj);
			tempTopBarObj=(GameObject)Instantiate(topBarObj,new Vector3(gameObject.transform.position.x+startX,gameObject.transform.position.y+startY+0.9f, 0),Quaternion.identity);
			
			
			lineSpliter();//lines splitter
			
			
			for(int x=0;x<NoOfRows;x++)
			{
				tempBall = lines[x];
				tempBall = tempBall.Trim().Replace(" ",string.Empty);
				
				
				for(int y=0;y<tempBall.Length;y++)
				{
					// A digit becomes its own value. A '-' becomes -3 and is skipped by the next
					// test; -3 is also the value written into the empty rows below.
					grid[x,y] =tempBall[y]-'0';
					if(grid[x,y]>=0)
					{
						// After the loops this holds the index of the last row that has a ball.
						avlblBallRowCount=x;
						
						if(x%2==0)
						{
							BallObject[x,y]=(GameObject)Instantiate(Colorballs[grid[x,y]],new Vector3(gameObject.transform.position.x+startX+1*column,gameObject.transform.position.y+startY-1*row,0),Quaternion.identity );
							BallObject[x,y].transform.parent=transform;
							powerMangerObj.GetComponent<__PowerUpsManager>().totalTypeOfBalls(BallObject[x,y]);
						}
						else
						{
							// Odd rows sit half a unit to the right, which gives the staggered
							// layout.
							BallObject[x,y]=(GameObject)Instantiate(Colorballs[grid[x,y]],new Vector3(gameObject.transform.position.x+startX+1*column+0.5f,gameObject.transform.position.y+startY-1*row,0),Quaternion.identity );
							
							BallObject[x,y].transform.parent=transform;
							powerMangerObj.GetComponent<__PowerUpsManager>().totalTypeOfBalls(BallObject[x,y]);
						}
						
					}
					column=column+1;
				}
				column=0;
				row=row+1;
			}
			
			// Two integer divisions: 48 ball characters over 3 kinds give 16, then 4.
			__PowerUpsManager.__collectedballs=totalElements/__PowerUpsManager.__ballsTypeCount/4;
			print("balls for enable=="+__PowerUpsManager.__collectedballs);
			
			__CurrentRowChecking.RowCountMethod(GetComponent<__MyScript1>());
			
			
			
			// Rows past the level are set to -3. Even rows are RowOdd cells wide and odd rows
			// RowEven, so the two widths alternate.
			for(int x=NoOfRows;x<NoOfRows+NoOfMoves+1000;x++)
			{
				if(x%2==0)
				{
					for(int y=0;y<RowOdd;y++)
					{
						grid[x,y] =-3;
					}
				}
				else
				{
					
					for(int y=0;y<RowEven;y++)
					{
						grid[x,y] =-3;
					}
				}
			}
			
			
			__SlideScript.isSlideUp = true;

			
			intI=intI+lines.Length;
			
			row=0;
			column=0;
			isBallInst=false;//Instantiate the Balls 
			
			
		}
	}

	

	public void lineSpliter()
	{
		lines = LevelLines[levelCount].Split('\n');
		NoOfRows=lines.Length;
	}

	public void ResetAll()
	{
		// Walks the same alternating row widths as the -3 fill in Update.
		for(int x=0;x<lines.Length+NoOfMoves+1000;x++)
		{	if(x%2==0){
				for(int y=0;y<RowOdd;y++)
				{
					Destroy(BallObject[x,y]);
				}
			}else{
				for(int y=0;y<RowEven;y++)
				{
					Destroy(BallObject[x,y]);
				}
			}
		}
		setDataForLevels();
		__SlideScript.isSlideUp=false;
		gameObject.GetComponent<__MainUpAndDownClassScript>().followObject.transform.position=new Vector3(-0.5f,2f,0);
		gameObject.transform.position=originalPos;
		
		print("clone::::::::"+__launcherScript.clone);
		Destroy(__launcherScript.clone);
		
		__launcherScript.throwBallCounter=0;
	}




	public void setDataForLevels()
	{
		lines = LevelLines[levelCount].Split('\n');
		NoOfRows=lines.Length;
	}

	public void noOfElementsCount()
	{
		for(int x=0;x<lines.Length;x++)
		{
			for(int y=0;y<lines[x].Length;y++)
			{
				// Spaces and '-' sort below '0', so they are not counted. The count runs over the
				// raw, untrimmed lines.
				if(lines[x][y]>='0')
					totalElements++;
			}
		}
	}

	
}
