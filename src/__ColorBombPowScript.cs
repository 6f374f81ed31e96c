/*
 * Clears the balls that share a given colour value, spawning an effect at each one before
 * destroying it. Start must run first: it finds the main board script and the unlinked-ball
 * checker, and fills tempArray with -99 to mark cells as unmarked. checkSame marks the matching
 * cells, then clears them and resets both tempArray and the board grid. Afterwards it runs the
 * unlinked check and the level completed and failed checks, which share the static checkInt count.
 */
using UnityEngine;

public class __ColorBombPowScript : MonoBehaviour
{

    private __MyScript1 mScript;
    private __UnLinkedBallCheckingScript unCheckScript;

    public GameObject effectPartObj;

    /// <summary>
    /// Holds one entry per board cell: -99 when unmarked, or the colour value when the cell is
    /// marked for clearing.
    /// </summary>
    int[,] tempArray = new int[20000, 20];

    bool isReadyToDestroy = true;
    bool isMainBall = true;

    void Start()
    {

        mScript = GameObject.Find("MainObject").GetComponent<__MyScript1>();
        unCheckScript = GameObject.Find("_check").GetComponent<__UnLinkedBallCheckingScript>();

        for (int i = 0; i < 20000; i++)
        {
            for (int j = 0; j < 17; j++)
            {

                // Only columns 0 to 16 get the -99 sentinel, which covers the widest row the scan
                // reads.
                tempArray[i, j] = -99;
            }
        }
    }
    
    void Update()
    {

    }

    public void checkSame(int ballIndex, int row, int col)
    {

        isMainBall = true;
        if (isMainBall)
        {
            // The triggering cell is marked directly, so it is cleared even if the colour scan
            // does not match it.
            tempArray[row,col] = ballIndex;
            isMainBall = false;
        }

        for(int i = 0;i<mScript.NoOfRows + mScript.NoOfMoves + 1000;i++)
        {

            // Even rows are scanned over 17 columns and odd rows over 16.
            if (i%2 == 0)
            {
                for (int j = 0; j < 17 ; j++)
                {
                    
                    if (mScript.BallObject[i, j] != null)
                    {
                        if (ballIndex == __BallesColorValueGetScript.BallColorValue(mScript.BallObject[i, j].name))
                        {
                            tempArray[i, j] = ballIndex;
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < 16 ; j++)
                {

                    if (mScript.BallObject[i, j] != null)
                    {
                        if (ballIndex == __BallesColorValueGetScript.BallColorValue(mScript.BallObject[i, j].name))
                        {
                            tempArray[i, j] = ballIndex;
                        }
                    }
                }
            }

        }


        if (isReadyToDestroy)
        {

            for (int i = 0; i < mScript.NoOfRows + mScript.NoOfMoves + 1000; i++)
            {
                for (int j = 0; j < 17 ; j++)
                {
                    if (tempArray[i,j] == ballIndex)
                    {

                        Instantiate(effectPartObj, mScript.BallObject[i, j].transform.position, Quaternion.identity);

                        Destroy(mScript.BallObject[i, j]);

                        mScript.BallObject[i, j] = null;

                        // Resetting the mark lets the next call reuse tempArray, and grid gets -3
                        // alongside the removed object.
                        tempArray[i, j] = -99;
                        mScript.grid[i, j] = -3;
                    }
                }
            }

            // This runs only after clearing, so the checker sees the board without the removed
            // balls.
            unCheckScript.unlinkCheck(mScript);

            __LevelCompletedScript.gameOver(__UnLinkedBallCheckingScript.checkInt, mScript);
            __LevelFailedScript.gameFailed(__UnLinkedBallCheckingScript.checkInt, mScript);
            // The count is reset only after both end checks have read it.
            __UnLinkedBallCheckingScript.checkInt = 0;

        }
    }

    void CheckingBalls()
    {



    }
}
