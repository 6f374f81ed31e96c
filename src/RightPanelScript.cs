/*
 * Slides a side panel of buttons between its start position and finalXPos. A click bumps a counter
 * and sets isOnce. The next Update opens the panel when the count is odd, closing the left panel,
 * or closes it when even. Every Update then eases toward the chosen position, sets the arrow
 * sprite and turns the four buttons' colliders on or off. Start relies on child order: 0 rate, 1
 * about, 2 more games, 3 Facebook, 4 arrow.
 */
using UnityEngine;

public class RightPanelScript : MonoBehaviour {

	private Vector3 initLocalPos;
	private Vector3 finalLocalPos;
	public float finalXPos;
	public float speed;
	private int rightPanelClickCount;
	
	private GameObject arrowBtnObj;
	
	private GameObject aboutBtn;
	private GameObject moregamesBtn;
	private GameObject rateitBtn;
	private GameObject facebookBtn;
	
	private UIButton arrowUIButtonScrpt;
	private UISprite arrowUISpriteScrpt;
	
	public GameObject leftPanelObj;
	private LeftPanelScript lPanelScrpt;

	public static bool isAboutClicked;

    public bool isRightPanelOpen;
	private bool isOnce; 
	
	// Use this for initialization
	void Start () {
		
		initLocalPos = transform.localPosition;
		// Only x changes, so the panel slides horizontally and keeps its start y and z.
		finalLocalPos = new Vector3 (finalXPos, initLocalPos.y, initLocalPos.z);
		rightPanelClickCount = 0;
		
		arrowUIButtonScrpt = transform.GetChild (4).gameObject.GetComponent<UIButton>();
		arrowUISpriteScrpt = transform.GetChild (4).gameObject.GetComponent<UISprite> ();
		
		rateitBtn = transform.GetChild (0).gameObject;
		aboutBtn = transform.GetChild (1).gameObject;
		moregamesBtn = transform.GetChild (2).gameObject;
		facebookBtn = transform.GetChild (3).gameObject;
		
		lPanelScrpt = leftPanelObj.GetComponent<LeftPanelScript> ();
		
		isAboutClicked = false;

		isRightPanelOpen = false;
		isOnce = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isOnce) {
			// From closed, a click makes the count 1 (odd), so the panel opens. A second click
			// makes it 2 (even), so it closes and the count returns to 0.
			if (rightPanelClickCount % 2 != 0) {
		
				isRightPanelOpen = true;
		
				lPanelScrpt.isLeftPanelOpen = false;
				
			} else {

				isRightPanelOpen = false;
			}
		
			isOnce = false;
		}
		if (isRightPanelOpen) {
			// Lerp by a fixed fraction each frame eases the slide: with speed 0.2, each frame
			// covers 20% of the remaining gap.
			transform.localPosition = Vector3.Lerp (transform.localPosition, finalLocalPos,speed);

			// While open, the arrow shows "leftarrowBtn" and the child buttons' colliders are on,
			// so they can be clicked.
			arrowUIButtonScrpt.normalSprite = "leftarrowBtn";
			arrowUIButtonScrpt.hoverSprite = "leftarrowBtn";

			arrowUISpriteScrpt.spriteName = "leftarrowBtn";

			// On RightPanel Child Collider
			allCollidersEnabled();
				
		} else {
			transform.localPosition = Vector3.Lerp (transform.localPosition, initLocalPos,speed);

			arrowUIButtonScrpt.normalSprite = "rightarrowBtn";
			arrowUIButtonScrpt.hoverSprite = "rightarrowBtn";

			arrowUISpriteScrpt.spriteName = "rightarrowBtn";

			// Resetting the count whenever the panel is closed keeps its parity in step with the
			// state, including when isRightPanelOpen is cleared from outside.
			rightPanelClickCount = 0;
			// Off RightPanel Child Collider
			allCollidersDisebled();
		}

	}
	
	public void onRightClick()
	{
		isOnce = true;
		rightPanelClickCount ++ ;
		
		
		
	}

	public void onAboutGamesClick()
	{
		// Reuses the left panel's dialog for the about screen: it swaps in the about sprite, hides
		// the rate button and moves OK to okBtnPos.
		lPanelScrpt.isDailog = true;
		lPanelScrpt.dailogSprite.spriteName = "aboutDailog";
		lPanelScrpt.rateBtnObj.SetActive(false);
		lPanelScrpt.okBtnObj.transform.localPosition = lPanelScrpt.okBtnPos;
		
	}

	public void onLeaderBoardClick()
	{
		GoogleService.ShowLeaderBoard ("LEADERBOARD_ID");
	}

	public void onAchievementClick()
	{
		GoogleService.ShowAchievement ();
	}

	//...disiabled collider..
	private void allCollidersEnabled(){
		
		// Each of the four children must carry a Collider, or GetComponent returns null and this
		// line throws.
		rateitBtn.GetComponent<Collider>().enabled = true;
		aboutBtn.GetComponent<Collider>().enabled = true;
		moregamesBtn.GetComponent<Collider>().enabled = true;
		facebookBtn.GetComponent<Collider>().enabled = true;
		
	}
	private void allCollidersDisebled(){
		
		// Turning colliders off while the panel is hidden stops the off-screen buttons from taking
		// clicks.
		rateitBtn.GetComponent<Collider>().enabled = false;
		aboutBtn.GetComponent<Collider>().enabled = false;
		moregamesBtn.GetComponent<Collider>().enabled = false;
		facebookBtn.GetComponent<Collider>().enabled = false;
		
	}
}
