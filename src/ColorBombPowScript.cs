/*
 * Clears the ball that was hit plus every ball on the board whose colour value matches ballIndex,
 * wherever it lies. checkSame marks the matches in tempArray, destroys each marked ball with an
 * effect at its spot, then runs the unlink, completion and failure checks before resetting the
 * shared checkInt to 0. Start must already have found MainObject and check and filled tempArray
 * with -99.
 */
using UnityEngine;

public class ColorBombPowScript : MonoBehaviour {

    MyScript1 mScript;
    UnLinkedBallCheckingScript unCheckScript;
    int[,] tempArray = new int[20000, 20];
    public GameObject effectPartObj;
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

    public void checkSame(int ballIndex, int row, int col)
    {
        // The hit cell is marked regardless of its colour.
        isMainBall = true;
        if (isMainBall)
        {
            tempArray[row, col] = ballIndex;
            isMainBall = false;
        }

        for (int row1 = 0; row1 < mScript.NoOfRows + mScript.NoOfMoves + 1000; row1++)
        {
            // Even rows are scanned over columns 0 to 7 and odd rows over 0 to 6, so the eighth
            // slot of an odd row is never matched; colour comes from BallColorValue applied to
            // each ball's name.
            if (row1 % 2 == 0)
            {
                for (int col1 = 0; col1 < 8; col1++)
                {
                    if (mScript.BallObject[row1, col1] != null && ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row1, col1].name))
                    {
                        tempArray[row1, col1] = ballIndex;
                    }
                }
            }

            else
            {
                for (int col1 = 0; col1 < 7; col1++)
                {
                    if (mScript.BallObject[row1, col1] != null && ballIndex == BallesColorValueGetScript.BallColorValue(mScript.BallObject[row1, col1].name))
                    {
                        tempArray[row1, col1] = ballIndex;
                    }
                }
            }
        }

        if (isReadyToDestroy)
        {
            for (int rows = 0; rows < mScript.NoOfRows + mScript.NoOfMoves + 1000; rows++)
            {
                for (int cols = 0; cols < 8; cols++)
                {
                    if (tempArray[rows, cols] == ballIndex)
                    {
                        Destroy(mScript.BallObject[rows, cols]);
                        // Destroy takes effect at the end of the frame, so the ball's position can
                        // still be read here for the effect.
                        Instantiate(effectPartObj, mScript.BallObject[rows, cols].transform.position,
                        Quaternion.identity);
                        mScript.BallObject[rows, cols] = null;
                        tempArray[rows, cols] = -99;
                        mScript.grid[rows, cols] = -3;
                    }
                }
            }

            // The unlink pass runs before checkInt is read, and the count is zeroed after both
            // checks.
            unCheckScript.unlinkCheck(mScript);
            LevelCompletedScript.gameOver(UnLinkedBallCheckingScript.checkInt, mScript);
            LevelFailedScript.gameFailed(UnLinkedBallCheckingScript.checkInt, mScript);
            UnLinkedBallCheckingScript.checkInt = 0;
        }
    }

    void fireWorksParticle(Vector3 origin, Vector3 end)
    {
    }
    
}
