/*
 * Clears the ball that was hit together with its up to six touching neighbours on a grid whose odd
 * rows are offset, then lets the board re-check itself. checkSame marks cells in tempArray with
 * ballIndex, sweeps the board to destroy every marked ball, then calls unlinkCheck and the
 * completion and failure checks with the shared checkInt count, and finally resets that count to
 * 0. Start must run first, since it looks up the MainObject and check objects and fills tempArray
 * with -99, the unmarked value.
 */
using UnityEngine;

public class AdjecentBallDestroyPowerScript : MonoBehaviour {

    MyScript1 mScript;
    UnLinkedBallCheckingScript unCheckScript;
    public GameObject effectPartObj;
    /// <summary>
    /// The row count must exceed NoOfRows + NoOfMoves + 1000, the highest row bound used below;
    /// only columns 0 to 7 are set to -99, and those are the only ones read.
    /// </summary>
    int[,] tempArray = new int[20000, 20];
    bool isReadyToDestroy = true;
    bool isMainBall = true;

	// Use this for initialization
	void Start () {
        mScript = GameObject.Find("MainObject").GetComponent<MyScript1>();
        unCheckScript = GameObject.Find("check").GetComponent<UnLinkedBallCheckingScript>();
        for (int row = 0; row < 20000; row++)
        {
            for (int col = 0; col < 8; col++)
            {
                tempArray[row, col] = -99;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Neighbours depend on row parity: on an even row the diagonals are on the left (col - 1), on
    /// an odd row on the right (col + 1). Example: row 2, col 3 marks (2,2), (2,4), (1,3), (3,3),
    /// (1,2) and (3,2), while row 3, col 3 marks (3,2), (3,4), (2,3), (4,3), (2,4) and (4,4). Only
    /// cells that hold a ball and are still -99 get marked.
    /// </summary>
    public void checkSame(int ballIndex, int row, int col)
    {
        Instantiate(effectPartObj, mScript.BallObject[row, col].transform.position, Quaternion.identity);
        // isMainBall is set just before it is tested, so the hit cell is always marked.
        this.isMainBall = true;
        if (isMainBall)
        {
            tempArray[row, col] = ballIndex;
            isMainBall = false;
        }
        if (row % 2 == 0)
        {
            if (col - 1 >= 0 && tempArray[row, col - 1] == -99 && mScript.BallObject[row, col - 1] != null)
            {
                tempArray[row, col - 1] = ballIndex;
            }
            if (col + 1 < 8 && tempArray[row, col + 1] == -99 && mScript.BallObject[row, col + 1] != null)
            {
                tempArray[row, col + 1] = ballIndex;
            }
            if (row - 1 >= 0 && tempArray[row - 1, col] == -99 && mScript.BallObject[row - 1, col] != null)
            {
                tempArray[row - 1, col] = ballIndex;
            }
            if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col] == -99 && mScript.BallObject[row + 1, col] != null)
            {
                tempArray[row + 1, col] = ballIndex;
            }
            if (col - 1 >= 0 && row - 1 >= 0 && tempArray[row - 1, col - 1] == -99 && mScript.BallObject[row - 1, col - 1] != null)
            {
                tempArray[row - 1, col - 1] = ballIndex;

            }
            if (col - 1 >= 0 && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col - 1] == -99 && mScript.BallObject[row + 1, col - 1] != null)
            {
                tempArray[row + 1, col - 1] = ballIndex;

            }
        }
        else
        {
            if (col - 1 >= 0 && tempArray[row, col - 1] == -99 && mScript.BallObject[row, col - 1] != null)
            {
                tempArray[row, col - 1] = ballIndex;
            }
            if (col + 1 < 8 && tempArray[row, col + 1] == -99 && mScript.BallObject[row, col + 1] != null)
            {
                tempArray[row, col + 1] = ballIndex;
            }
            if (row - 1 >= 0 && tempArray[row - 1, col] == -99 && mScript.BallObject[row - 1, col] != null)
            {
                tempArray[row - 1, col] = ballIndex;
            }
            if (row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col] == -99 && mScript.BallObject[row + 1, col] != null)
            {
                tempArray[row + 1, col] = ballIndex;
            }
            if (col + 1 < 8 && row - 1 >= 0 && tempArray[row - 1, col + 1] == -99 && mScript.BallObject[row - 1, col + 1] != null)
            {
                tempArray[row - 1, col + 1] = ballIndex;
            }
            if (col + 1 < 8 && row + 1 < mScript.NoOfRows + mScript.NoOfMoves + 1000 && tempArray[row + 1, col + 1] == -99 && mScript.BallObject[row + 1, col + 1] != null)
            {
                tempArray[row + 1, col + 1] = ballIndex;
            }

        }
        // The sweep handles each cell equal to ballIndex: it destroys the ball, nulls its slot,
        // sets grid to -3 and puts tempArray back to -99 so the next call starts unmarked.
        if (isReadyToDestroy)
        {
            for (int rows = 0; rows < mScript.NoOfRows + mScript.NoOfMoves + 1000; rows++)
            {
                for (int cols = 0; cols < 8; cols++)
                {
                    if (tempArray[rows, cols] == ballIndex)
                    {
                        Destroy(mScript.BallObject[rows, cols]);
                        mScript.BallObject[rows, cols] = null;
                        tempArray[rows, cols] = -99;
                        mScript.grid[rows, cols] = -3;
                    }
                }
            }

            // The unlink pass runs before the completion and failure checks read checkInt, and the
            // count is zeroed only after both checks.
            unCheckScript.unlinkCheck(mScript);
            LevelCompletedScript.gameOver(UnLinkedBallCheckingScript.checkInt, mScript);
            LevelFailedScript.gameFailed(UnLinkedBallCheckingScript.checkInt, mScript);
            UnLinkedBallCheckingScript.checkInt = 0;

        }
    }

    void CheckingBalls()
    {
    }
    
}
