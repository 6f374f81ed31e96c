using UnityEngine;

public class LeftPanelScript : MonoBehaviour {

	public static bool isSoundOn = true;
	public bool isLeftPanelOpen;
	public bool isDailog;
	public UISprite dailogSprite;
	public GameObject rateBtnObj;
	public GameObject okBtnObj;
	public Vector3 okBtnPos;
}
