/*
 * Records each distinct ball prefab name as the grid is built, and turns off three power colliders
 * once the level ends. _MyScript1 calls totalTypeOfBalls for each spawned ball. It divides by the
 * resulting _ballsTypeCount to set _collectedballs. The level-end handlers set
 * _isLevelCompOrFailed, which Update checks every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class _PowerUpsManager : MonoBehaviour
{

    //RowClear
    //ColorChanger
    //ColorBlast
    //AdjecentClear

    public GameObject RowClearPower;
    public GameObject ColorChangerPower;
    public GameObject ColorBlastPower;
    public GameObject AdjecentClearPower;
    _MyScript1 mScript;
    GameObject mainObj;
    public static int _collectedballs;
	public static int _ballsTypeCount;
	public static bool _isLevelCompOrFailed;
    List<string> ballsTypeList = new List<string>();
    // Use this for initialization
    void Start()
    {
		_isLevelCompOrFailed = false;
		CollectedBalsByBowl.resetAllCollectedBallsByBowl ();
        mainObj = GameObject.Find("MainObject");
        mScript = mainObj.GetComponent<_MyScript1>();
        _collectedballs = 0;
        ballsTypeList.Clear();
        ColorChangerPower.GetComponent<Collider>().enabled = true;
        ColorBlastPower.GetComponent<Collider>().enabled = true;
        AdjecentClearPower.GetComponent<Collider>().enabled = true;
		_ballsTypeCount = 0;
		_collectedballs = 0;

    }

    // Update is called once per frame
    void Update()
    {
		if (_isLevelCompOrFailed) {
			ColorChangerPower.GetComponent<Collider> ().enabled = false;
			ColorBlastPower.GetComponent<Collider> ().enabled = false;
			AdjecentClearPower.GetComponent<Collider> ().enabled = false;
		}
    }

    public void totalTypeOfBalls(GameObject go)
    {
        // Balls are grouped by GameObject name, so clones of the same prefab count once.
        if (ballsTypeList != null && !ballsTypeList.Contains(go.name))
        {
            ballsTypeList.Add(go.name);
            _ballsTypeCount++;
        }
    }
}
