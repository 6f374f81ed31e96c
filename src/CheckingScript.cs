/*
 * Finds and clears groups of same-coloured balls on a grid of offset rows held by MyScript1.
 * checkSame is a recursive flood fill: starting at one ball, it marks each matching neighbour in
 * tempArray with the colour value, counts it, then recurses from there. Only the outermost call,
 * flagged by isMainBall, acts on the result: with more than two balls it destroys them with
 * particle and point effects, otherwise it just clears the marks. Either way it then runs the
 * unlinked-ball check and the level-completed and level-failed checks. Start must run before
 * checkSame, as it looks up MyScript1 and fills tempArray with -99.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckingScript : MonoBehaviour
{
    MyScript1 mScript;
    UnLinkedBallCheckingScript unCheckScript;
    /// <summary>
    /// Number of balls marked in the current group; checkSame adds one per marked cell, including
    /// the starting ball, and the first call compares it with 2.
    /// </summary>
    public int count;
    bool isReadyToDestroy;
    public static bool isReadyToFall = false;
    /// <summary>
    /// Must be true when an outside caller starts a check; checkSame clears it at once, so the
    /// nested calls it makes only spread the marks.
    /// </summary>
    public bool isMainBall;
    float TempScore;
    public GameObject starParticle;
    public GameObject Ten_PointObj;
    /// <summary>
    /// Scratch marks per grid cell: -99 means not yet visited, any other value is the colour value
    /// of the group being built. Its 8 columns match the col + 1 &lt; 8 bounds in checkSame.
    /// </summary>
    int[,] tempArray = new int[20000, 8];
    // Use this for initialization
    void Start()
    {

        // Ball objects, grid values and row counts all come from the MyScript1 on the object named
        // MainObject; mScript stays null until Start has run.
        mScript = GameObject.Find("MainObject").GetComponent<MyScript1>();
        unCheckScript = gameObject.GetComponent<UnLinkedBallCheckingScript>();
        // Every cell starts as -99, the value checkSame tests for to treat a cell as unvisited.
        for (int i = 0; i < 20000; i++)
        {
            for (int j = 0; j < 8; j++)
            {
                tempArray[i, j] = -99;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// ballIndex is the colour value to match and (row, col) the cell to spread from. Example with
    /// count at 0: the starting ball is marked (count 1), it finds one matching neighbour (count
    /// 2), which finds another (count 3); the first call then sees 3 &gt; 2 and destroys all three.
    /// </summary>
    public void checkSame(int ballIndex, int row, int col)
    {
        // Saved before isMainBall is cleared, so only this outermost call reaches the resolving
        // code at the end; the recursive calls below see isMainBall false.
        bool isFirstCall = isMainBall;
        if (isMainBall)
        {
            tempArray[row, col] = ballIndex;
            count++;
            isMainBall = false;
        }
        // Even and odd rows are offset against each other, so each cell has six neighbours: left,
        // right, up and down in both, plus up-left and down-left on even rows or up-right and
        // down-right on odd rows.
        if (row % 2 == 0)
        {
            #region Grids for even rows
            //Left
            if (col - 1 >= 0)
            {
                // A neighbour is taken only if it is unmarked, holds a ball, and has the same
                // colour value, which is read from the ball's GameObject name.
                if (tempArray[row, col - 1] == -99)
                {
                    if (mScript.BallObject[row, col - 1] != null)
                    {
                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col - 1].name))
                        {
                            // Marking before recursing keeps the fill from returning to a visited
                            // cell; without it two matching neighbours would call each other
                            // without end.
                            tempArray[row, col - 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row, col - 1);
                        }
                    }
                }

            }

            //right
            if (col + 1 < 8)
            {
                if (tempArray[row, col + 1] == -99)
                {
                    if (mScript.BallObject[row, col + 1] != null)
                    {

                        if (ballIndex ==BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col + 1].name))
                        {
                            tempArray[row, col + 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row, col + 1);
                        }
                    }
                }
            }

            //Top
            if (row - 1 >= 0)
            {
                if (tempArray[row - 1, col] == -99)
                {
                    if (mScript.BallObject[row - 1, col] != null)
                    {

                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col].name))
                        {
                            tempArray[row - 1, col] = ballIndex;
                            count++;
                            checkSame(ballIndex, row - 1, col);
                        }
                    }
                }
            }
            //Down
            if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000)
            {
                if (tempArray[row + 1, col] == -99)
                {
                    if (mScript.BallObject[row + 1, col] != null)
                    {
                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col].name))
                        {
                            tempArray[row + 1, col] = ballIndex;
                            count++;
                            checkSame(ballIndex, row + 1, col);
                        }
                    }
                }
            }
            //topleft
            if (col - 1 >= 0 && row - 1 >= 0)
            {
                if (tempArray[row - 1, col - 1] == -99)
                {
                    if (mScript.BallObject[row - 1, col - 1] != null)
                    {

                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col - 1].name))
                        {
                            tempArray[row - 1, col - 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row - 1, col - 1);
                        }
                    }
                }
            }
            //downleft

            if (col - 1 >= 0 && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000)
            {
                if (tempArray[row + 1, col - 1] == -99)
                {
                    if (mScript.BallObject[row + 1, col - 1] != null)
                    {
                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col - 1].name))
                        {
                            tempArray[row + 1, col - 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row + 1, col - 1);
                        }
                    }
                }
            }
            #endregion
        }
        #region Odd Rows
        else
        {
            #region Grids for Odd Rows
            //Left
            if (col - 1 >= 0)
            {
                // Same left, right, up and down checks as on even rows; only the two diagonal
                // checks below differ.
                if (tempArray[row, col - 1] == -99)
                {
                    if (mScript.BallObject[row, col - 1] != null)
                    {
                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col - 1].name))
                        {
                            tempArray[row, col - 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row, col - 1);
                        }
                    }
                }

            }

            //right
            if (col + 1 < 8)
            {
                if (tempArray[row, col + 1] == -99)
                {
                    if (mScript.BallObject[row, col + 1] != null)
                    {

                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col + 1].name))
                        {
                            tempArray[row, col + 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row, col + 1);
                        }
                    }
                }
            }

            //Top
            if (row - 1 >= 0)
            {
                if (tempArray[row - 1, col] == -99)
                {
                    if (mScript.BallObject[row - 1, col] != null)
                    {

                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col].name))
                        {
                            tempArray[row - 1, col] = ballIndex;
                            count++;
                            checkSame(ballIndex, row - 1, col);
                        }
                    }
                }
            }
            //Down
            if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000)
            {
                if (tempArray[row + 1, col] == -99)
                {
                    if (mScript.BallObject[row + 1, col] != null)
                    {
 
                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col].name))
                        {
                            tempArray[row + 1, col] = ballIndex;
                            count++;
                            checkSame(ballIndex, row + 1, col);
                        }
                    }
                }
            }
            //topRight
            if (col + 1 < 8 && row - 1 >= 0)
            {
                if (tempArray[row - 1, col + 1] == -99)
                {
                    if (mScript.BallObject[row - 1, col + 1] != null)
                    {

                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col + 1].name))
                        {
                            tempArray[row - 1, col + 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row - 1, col + 1);
                        }
                    }
                }
            }
            //downRight
            if (col + 1 < 8 && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000)
            {
                if (tempArray[row + 1, col + 1] == -99)
                {
                    if (mScript.BallObject[row + 1, col + 1] != null)
                    {

                        if (ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col + 1].name))
                        {
                            tempArray[row + 1, col + 1] = ballIndex;
                            count++;
                            checkSame(ballIndex, row + 1, col + 1);
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
        // Only the first call goes on from here, once the whole group is marked.
        if (!isFirstCall) return;
        // Three or more connected balls of one colour form a group to remove; one or two are left
        // in place.
        if (count > 2)
        {
            isReadyToDestroy = true;
        }
        else
        {
            isReadyToDestroy = false;
        }
        if (isReadyToDestroy)
        {
            // Every cell still marked with this colour value belongs to the group just found, so
            // the whole array is scanned for it.
            for (int i = 0; i < 20000; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (tempArray[i, j] == ballIndex)
                    {
                        GameObject tempParticle = Instantiate(starParticle, mScript.BallObject[i, j].transform.position, transform.rotation) as GameObject;
						// The third child's particle system and the floating point text take the
						// ball's colour before the ball is destroyed, since both read it from the
						// ball's name.
						tempParticle.transform.GetChild(2).GetComponent<ParticleSystem>().startColor = BallesColorValueGetScript.BallColor(mScript.BallObject[i, j].name);
						GameObject tenPointObj = Instantiate(Ten_PointObj, mScript.BallObject[i, j].transform.position, transform.rotation) as GameObject;
						tenPointObj.GetComponent<TextMesh>().color = BallesColorValueGetScript.BallColor(mScript.BallObject[i, j].name);
						Destroy(mScript.BallObject[i, j]);
						// The slot is nulled and the mark reset to -99 so later fills see an
						// empty, unvisited cell; the grid value is set to -3 at the same time.
						mScript.BallObject[i, j] = null;
						tempArray[i, j] = -99;
						mScript.grid[i, j] = -3;
					}
				}
			}
			if(LeftPanelScript.isSoundOn)
			{
				GetComponent<AudioSource> ().Play ();
			}
			ScoreScript.isReadyProgress = true;
			// The unlinked-ball check runs after removal, so it sees the cells just emptied.
			unCheckScript.unlinkCheck(mScript);
			print ("If Check int Value::"+unCheckScript.count);
			// Both end-of-level checks take the checkInt left by unlinkCheck; it is zeroed
			// afterwards so the next check starts from 0.
			LevelCompletedScript.gameOver(UnLinkedBallCheckingScript.checkInt,mScript);
			LevelFailedScript.gameFailed(UnLinkedBallCheckingScript.checkInt,mScript);
			UnLinkedBallCheckingScript.checkInt = 0;
		}
		else {


			// With too few balls the marks are only cleared, so these cells can be matched again
			// next time; no ball is removed, yet the unlinked and end-of-level checks still run as
			// after a removal.
			for (int i = 0; i < 20000; i++) {
				for (int j = 0; j < 8; j++) {
					if (tempArray [i, j] == ballIndex) {
						tempArray [i, j] =-99;
                    }
				}
			}
			unCheckScript.unlinkCheck (mScript);
			print ("Else Check int Value::== "+unCheckScript.count);
			LevelCompletedScript.gameOver(UnLinkedBallCheckingScript.checkInt,mScript);
			LevelFailedScript.gameFailed(UnLinkedBallCheckingScript.checkInt,mScript);
			UnLinkedBallCheckingScript.checkInt = 0;

		}
	}
	/// <summary>
	/// Same Ball Checking
	/// </summary>
	void CheckingBalls()
	{
	}
}
