using UnityEngine;

public class LeftPanelScript : MonoBehaviour {

	private Vector3 initLocalPos;
	private Vector3 finalLocalPos;
	public float finalXPos;
	public float speed;
	private int leftPanelClickCount;

	private GameObject soundBtn;
	private GameObject shareBtn;
	private GameObject inviteBtn;

	private UIButton arrowUIButtonScrpt;
	private UISprite arrowUISpriteScrpt;

	private UIButton soundUIButtonScrpt;
	private UISprite soundUISpriteScrpt;

	public GameObject rightPanelObj;
	private RightPanelScript rPanelScrpt;

	// Every sound of the game checks this before it plays.
	public static bool isSoundOn = true;

	public bool isLeftPanelOpen;
	private bool isOnce;

	// The dialog; RightPanelScript reuses it for "about" with another sprite.
	public bool isDailog;
	public UISprite dailogSprite;
	public GameObject rateBtnObj;
	public GameObject okBtnObj;
	public Vector3 okBtnPos;

	// Use this for initialization
	void Start () {

		// Closed and open positions differ only in x; y and z stay as placed in the scene.
		initLocalPos = transform.localPosition;
		finalLocalPos = new Vector3 (finalXPos, initLocalPos.y, initLocalPos.z);
		leftPanelClickCount = 0;

		// Children must keep this order: 0 sound, 1 share, 2 invite, 3 arrow.
		arrowUIButtonScrpt = transform.GetChild (3).gameObject.GetComponent<UIButton>();
		arrowUISpriteScrpt = transform.GetChild (3).gameObject.GetComponent<UISprite> ();

		soundBtn = transform.GetChild (0).gameObject;
		shareBtn = transform.GetChild (1).gameObject;
		inviteBtn = transform.GetChild (2).gameObject;

		soundUIButtonScrpt = soundBtn.GetComponent<UIButton>();
		soundUISpriteScrpt = soundBtn.GetComponent<UISprite>();

		rPanelScrpt = rightPanelObj.GetComponent<RightPanelScript> ();

		isLeftPanelOpen = false;
		isDailog = false;
		isOnce = false;
	}

	// Update is called once per frame
	void Update () {
		// An odd click count opens the panel and closes the right panel.
		if (isOnce) {
			if (leftPanelClickCount % 2 != 0) {

				isLeftPanelOpen = true;

				rPanelScrpt.isRightPanelOpen = false;

			} else {

				isLeftPanelOpen = false;
			}

			isOnce = false;
		}
		if (isLeftPanelOpen) {
			transform.localPosition = Vector3.Lerp (transform.localPosition, finalLocalPos,speed);

			arrowUIButtonScrpt.normalSprite = "rightarrowBtn";
			arrowUIButtonScrpt.hoverSprite = "rightarrowBtn";

			arrowUISpriteScrpt.spriteName = "rightarrowBtn";

			// On LeftPanel Child Collider
			allCollidersEnabled();

		} else {
			transform.localPosition = Vector3.Lerp (transform.localPosition, initLocalPos,speed);

			arrowUIButtonScrpt.normalSprite = "leftarrowBtn";
			arrowUIButtonScrpt.hoverSprite = "leftarrowBtn";

			arrowUISpriteScrpt.spriteName = "leftarrowBtn";

			// While closed the count is held at 0, so the next click makes it odd and opens.
			leftPanelClickCount = 0;
			// Off LeftPanel Child Collider
			allCollidersDisebled();
		}

		// The sound button shows the switch's state.
		if (isSoundOn) {
			soundUIButtonScrpt.normalSprite = "soundOnBtn";
			soundUIButtonScrpt.hoverSprite = "soundOnBtn";
			soundUISpriteScrpt.spriteName = "soundOnBtn";
		} else {
			soundUIButtonScrpt.normalSprite = "soundOffBtn";
			soundUIButtonScrpt.hoverSprite = "soundOffBtn";
			soundUISpriteScrpt.spriteName = "soundOffBtn";
		}

		// The dialog shows while isDailog is set.
		dailogSprite.gameObject.SetActive (isDailog);
	}

	/// <summary>
	/// Only records the click; Update applies it on the next frame.
	/// </summary>
	public void onLeftClick()
	{
		isOnce = true;
		leftPanelClickCount ++ ;
	}

	public void onSoundClick()
	{
		isSoundOn = !isSoundOn;
	}

	public void onOkClick()
	{
		isDailog = false;
	}

	//...disiabled collider..
	private void allCollidersEnabled(){

		soundBtn.GetComponent<Collider>().enabled = true;
		shareBtn.GetComponent<Collider>().enabled = true;
		inviteBtn.GetComponent<Collider>().enabled = true;

	}
	private void allCollidersDisebled(){

		soundBtn.GetComponent<Collider>().enabled = false;
		shareBtn.GetComponent<Collider>().enabled = false;
		inviteBtn.GetComponent<Collider>().enabled = false;

	}
}
