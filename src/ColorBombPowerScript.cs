/*
 * Clears balls with the colour value ballIndex, but only those reachable from the hit ball through
 * touching balls of any colour. checkSame walks the offset-row grid recursively and uses tempArray
 * to tell unvisited, walked and to-be-cleared cells apart. The outermost call then sweeps the
 * board, destroys the marked balls, resets tempArray and runs the unlink, completion and failure
 * checks before zeroing the shared checkInt. The column count comes from _MyScript1.RowOdd and the
 * row limit from NoOfRows + NoOfMoves + 1000, which must stay below the 20000 rows of tempArray.
 */
using UnityEngine;

public class ColorBombPowerScript : MonoBehaviour {

    _MyScript1 mScript;
    _UnLinkedBallCheckingScript unCheckScript;
    bool isMainBall;
    /// <summary>
    /// -99 marks an unvisited cell, ballIndex a cell to clear and -98 a walked cell of another colour.
    /// </summary>
    int[,] tempArray = new int[20000,20];
    bool isReadyToDestroy = true;



	// Use this for initialization
	void Start () {
        mScript = GameObject.Find("MainObject").GetComponent<_MyScript1>();
        // unCheckScript comes from this same GameObject, while the board script is found on
        // MainObject.
        unCheckScript = gameObject.GetComponent<_UnLinkedBallCheckingScript>();
        // mScript must be found and have RowOdd set before this loop, or Start throws.
        for(int row=0;row<20000;row++)
        {
            // Only the first RowOdd columns are set to -99; the rest stay 0 and are never read,
            // because the loops below use the same bound.
            for (int col = 0; col < mScript.RowOdd; col++)
            {
                tempArray[row, col] = -99;
            }
        }
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Neighbours follow row parity: even rows reach left, right, up, down, up-left and down-left,
    /// while odd rows take their diagonals on the right. The walk enters any ball, so one hit can
    /// reach the whole connected cluster, and the recursion depth grows with the cluster's size.
    /// Example: ballIndex 4 is hit at (2,3), (2,2) holds colour 1 and (2,4) holds colour 4. Both
    /// become -98 and are walked; after their calls return, (2,4) becomes 4 and is destroyed, while
    /// (2,2) keeps -98 and is only reset.
    /// </summary>
    public void checkSame(int ballIndex, int row, int col)
    {
        // Recursive calls arrive on cells their caller has already marked, so only the first call
        // finds its cell unvisited; it marks the hit cell for clearing.
        bool isFirstCall = tempArray[row, col] == -99;
        isMainBall = isFirstCall;
        if(isMainBall)
        {
            // The hit cell becomes ballIndex without a colour check, so it is always cleared.
            tempArray[row, col] = ballIndex;
            isMainBall = false;
        }

        if (row % 2 == 0)
        {
            if (col - 1 >= 0 && tempArray[row, col - 1] == -99 && mScript.BallObject[row, col - 1] != null)
            {
                // Each cell is marked as walked before the recursive call, so no cell is entered
                // twice; a match is then marked for clearing.
                tempArray[row, col - 1] = -98;
                checkSame(ballIndex, row, col - 1);
                // Only cells whose colour matches are marked; others are walked through and keep
                // -98 until the clearing pass.
                if(ballIndex==_BallesColorValueGetScript.BallColorValue(mScript.BallObject[row,col-1].name))
                {
                    tempArray[row, col - 1] = ballIndex;
                }
            }
            // RowOdd is the column limit for both row parities.
            if (col + 1 < mScript.RowOdd && tempArray[row, col + 1] == -99 && mScript.BallObject[row, col + 1] != null)
            {
                tempArray[row, col + 1] = -98;
                checkSame(ballIndex, row, col + 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col + 1].name))
                {
                    tempArray[row, col + 1] = ballIndex;
                }
            }
            if (row - 1 >= 0 && tempArray[row - 1, col] == -99 && mScript.BallObject[row - 1, col] != null)
            {
                tempArray[row - 1, col] = -98;
                checkSame(ballIndex, row - 1, col);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col].name))
                {
                    tempArray[row - 1, col] = ballIndex;
                }
            }
            // The lower row bound matches the sweep bound, so the walk never goes past the rows
            // the sweep covers.
            if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col] == -99 && mScript.BallObject[row + 1, col] != null)
            {
                tempArray[row + 1, col] = -98;
                checkSame(ballIndex, row + 1, col);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col].name))
                {
                    tempArray[row + 1, col] = ballIndex;
                }
            }
            if (col - 1 >= 0 && row - 1 >= 0 && tempArray[row - 1, col - 1] == -99 && mScript.BallObject[row - 1, col - 1] != null)
            {
                tempArray[row - 1, col - 1] = -98;
                checkSame(ballIndex, row - 1, col - 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row-1, col - 1].name))
                {
                    tempArray[row - 1, col - 1] = ballIndex;
                }

            }
            if (col - 1 >= 0 && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col - 1] == -99 && mScript.BallObject[row + 1, col - 1] != null)
            {
                tempArray[row + 1, col - 1] = -98;
                checkSame(ballIndex, row + 1, col - 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col - 1].name))
                {
                    tempArray[row + 1, col - 1] = ballIndex;
                }

            }
        }
        else
        {
            // Odd rows use the same six steps, except that both diagonals are at col + 1, above
            // and below.
            if (col - 1 >= 0 && tempArray[row, col - 1] == -99 && mScript.BallObject[row, col - 1] != null)
            {
                tempArray[row, col - 1] = -98;
                checkSame(ballIndex, row, col - 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col - 1].name))
                {
                    tempArray[row, col - 1] = ballIndex;
                }
            }
            if (col + 1 < mScript.RowOdd && tempArray[row, col + 1] == -99 && mScript.BallObject[row, col + 1] != null)
            {
                tempArray[row, col + 1] = -98;
                checkSame(ballIndex, row, col + 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row, col + 1].name))
                {
                    tempArray[row, col + 1] = ballIndex;
                }
            }
            if (row - 1 >= 0 && tempArray[row - 1, col] == -99 && mScript.BallObject[row - 1, col] != null)
            {
                tempArray[row - 1, col] = -98;
                checkSame(ballIndex, row - 1, col);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col].name))
                {
                    tempArray[row - 1, col] = ballIndex;
                }
            }
            if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col] == -99 && mScript.BallObject[row + 1, col] != null)
            {
                tempArray[row + 1, col] = -98;
                checkSame(ballIndex, row + 1, col);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col].name))
                {
                    tempArray[row + 1, col] = ballIndex;
                }
            }
            // Both right-hand diagonals need col + 1 < RowOdd, so a cell in the last column of an
            // odd row has at most three neighbours: left, up and down.
            if (col + 1 < mScript.RowOdd && row - 1 >= 0 && tempArray[row - 1, col + 1] == -99 && mScript.BallObject[row - 1, col + 1] != null)
            {
                tempArray[row - 1, col + 1] = -98;
                checkSame(ballIndex, row - 1, col + 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row - 1, col + 1].name))
                {
                    tempArray[row - 1, col + 1] = ballIndex;
                }
            }
            if (col + 1 < mScript.RowOdd && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col + 1] == -99 && mScript.BallObject[row + 1, col + 1] != null)
            {
                tempArray[row + 1, col + 1] = -98;
                checkSame(ballIndex, row + 1, col + 1);
                if (ballIndex == _BallesColorValueGetScript.BallColorValue(mScript.BallObject[row + 1, col + 1].name))
                {
                    tempArray[row + 1, col + 1] = ballIndex;
                }
            }
        }

        // Only the first call goes on from here, once the whole walk is marked.
        if (!isFirstCall) return;
        // isReadyToDestroy starts true and nothing in this class changes it, so this branch is the
        // one taken.
        if (isReadyToDestroy)
        {
            // The reset matters: a cell left at ballIndex or -98 would look visited on the next
            // checkSame and stop the walk there.
            for (int rows = 0; rows < mScript.NoOfRows + mScript.NoOfMoves + 1000; rows++)
            {
                for (int cols = 0; cols < mScript.RowOdd; cols++)
                {
                    if (tempArray[rows, cols] == ballIndex)
                    {
                        Destroy(mScript.BallObject[rows, cols]);
                        mScript.BallObject[rows, cols] = null;
                        tempArray[rows, cols] = -99;
                        mScript.grid[rows, cols] = -3;
                    }
                    else if (tempArray[rows, cols] == -98)
                    {
                        tempArray[rows, cols] = -99;
                    }
                }
            }

            // Unlink runs after the balls are removed, then both end checks read checkInt, which
            // is cleared last.
            unCheckScript.unlinkCheck(mScript);
            _LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt, mScript);
            _LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt, mScript);
            _UnLinkedBallCheckingScript.checkInt = 0;
        }
        else
        {
            // This path undoes only the ballIndex marks and leaves -98 cells as they are, then
            // runs the same checks.
            for (int rows = 0; rows < mScript.NoOfRows + mScript.NoOfMoves + 1000; rows++)
            {
                for (int cols = 0; cols < mScript.RowOdd; cols++)
                {
                    if (tempArray[rows, cols] == ballIndex)
                    {
                        tempArray[rows, cols] = -99;
                    }
                }
            }

            unCheckScript.unlinkCheck(mScript);
            _LevelCompletedScript.gameOver(_UnLinkedBallCheckingScript.checkInt, mScript);
            _LevelFailedScript.gameFailed(_UnLinkedBallCheckingScript.checkInt, mScript);
            _UnLinkedBallCheckingScript.checkInt = 0;
        }
    }

	
	void CheckingBalls()
	{
    }

}
