/*
 * Each power button spins. When clicked while _isOneClickOnPow is true, it arms one power. It sets
 * the static flag that _LaunchedBallScript reads on landing and attaches an effect to
 * _launcherScript._throwClone. It also zeroes that bowl's counters in _FallBallColectScript, fires
 * the "EndTrigger" animation and sets the bowl's floatFactor. The button is recognised by its
 * GameObject name. _LaunchedBallScript sets _isOneClickOnPow back to true when a ball lands or is
 * given up.
 */
using UnityEngine;

public class _PowersBtnScript : MonoBehaviour
{
    /// <summary>
    /// Armed-power flags; _LaunchedBallScript clears the one it applies on landing.
    /// </summary>
    public static bool isPowRowClear = false;
    public static bool isPowColorChanger;
    public static bool isPowAdjecentBlast;
    public static bool isPowColorBlast;
    public GameObject colorBompBallPartObj, adjecentBlastPartObj, colorChangerPartObj, RowHelixAnimObj;
    public System.Collections.Generic.List<GameObject> bowlsObject = new System.Collections.Generic.List<GameObject>();

    public static bool _isOneClickOnPow;
    float rotationSpeed;
    public GameObject ballExchangeObj;
    Collider exchangerCollider;
    // Use this for initialization
    void Start()
    {
        _isOneClickOnPow = false;
        isPowRowClear = false;
        isPowColorChanger = false;
        isPowAdjecentBlast = false;
        isPowColorBlast = false;
        rotationSpeed = 30f;
        exchangerCollider = ballExchangeObj.GetComponent<Collider>();
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 30 degrees per second about z, independent of frame rate.
        transform.Rotate(0f, 0f, rotationSpeed * Time.deltaTime);
        if (Input.GetMouseButtonDown(0))
        {
            Ray Touchray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hittest;

            // Raycasts against this button's own collider only, up to 1000 units.
            if (GetComponent<Collider>().Raycast(Touchray, out hittest, 1000f))
            {
                if(_isOneClickOnPow)
                {
                    // Cleared at once so further clicks on any power button are ignored until the
                    // next landing re-arms it.
                    _isOneClickOnPow=false;

                    // The exchanger stays off until the thrown ball's first collision turns it
                    // back on.
                    exchangerCollider.enabled = false;

                    if (gameObject.name == "ColorBlastPowBtn")
                    {
                        isPowColorBlast = true;
                        GameObject tempObj = (GameObject)Instantiate(colorBompBallPartObj, _launcherScript._throwClone.transform.position, Quaternion.identity);
                        tempObj.transform.parent = _launcherScript._throwClone.transform;
					_FallBallColectScript._bowl1ColBalls = 0;
					_FallBallColectScript.tempCounter1 = 0;
                        GetComponent<Animator>().SetTrigger("EndTrigger");
                        // Bowl indices 0 to 3 go with ColorBlast, AdjecentBlast, ColorChanger and
                        // RowClear in that order.
                        resetColOfObject(bowlsObject[0]);
                    }
                    if (gameObject.name == "AdjecentBlastPowBtn")
                    {

                        isPowAdjecentBlast = true;
                        Debug.Log("cccccccccccc= " + _launcherScript._throwClone);
                        GameObject tempObj = (GameObject)Instantiate(adjecentBlastPartObj, _launcherScript._throwClone.transform.position, Quaternion.identity);
                        tempObj.transform.parent = _launcherScript._throwClone.transform;
					_FallBallColectScript._bowl2ColBalls = 0;
					_FallBallColectScript.tempCounter2 = 0;
                        GetComponent<Animator>().SetTrigger("EndTrigger");
					resetColOfObject(bowlsObject[1]);
                    }
                    if (gameObject.name == "ColorChangerPowBtn")
                    {

                        isPowColorChanger = true;
                        GameObject tempObj = (GameObject)Instantiate(colorChangerPartObj, _launcherScript._throwClone.transform.position, Quaternion.identity);
                        tempObj.transform.parent = _launcherScript._throwClone.transform;
					_FallBallColectScript._bowl3ColBalls = 0;
					_FallBallColectScript.tempCounter3 = 0;
                        GetComponent<Animator>().SetTrigger("EndTrigger");
					resetColOfObject(bowlsObject[2]);

                    }
                    if (gameObject.name == "RowClearPowBtn")
                    {

                        isPowRowClear = true;
                        GameObject tempObj = (GameObject)Instantiate(RowHelixAnimObj, _launcherScript._throwClone.transform.position, Quaternion.identity);
                        tempObj.transform.parent = _launcherScript._throwClone.transform;
					_FallBallColectScript._bowl4ColBalls = 0;
					_FallBallColectScript.tempCounter4 = 0;
                        GetComponent<Animator>().SetTrigger("EndTrigger");
					resetColOfObject(bowlsObject[3]);

                    }
                }
            }
        }
    }
    /// <summary>
    /// Sets the bowl's floatFactor to 0.1 after its counters are zeroed.
    /// </summary>
    void resetColOfObject(GameObject go)
    {
        _FallBallColectScript fbcs = go.GetComponent<_FallBallColectScript>();

		fbcs.floatFactor = 0.1f;
    }
}
