/*
 * Drives the Facebook connect/like button through the ViMAPSNPScript on the "ViMAPSNPPrefab"
 * object. A click sets a flag. OnGUI then logs in if not yet logged in, or sends a like if already
 * logged in. Every OnGUI pass also sets the button sprite from the current login state.
 */
using UnityEngine;

public class Fb_Script : MonoBehaviour {

    private bool isFbConnected;
    private bool isFbLiked;

    private GameObject SNPObj;
    private ViMAPSNPScript SNPScrpt;

    private UISprite FbConUISprite;
    private UIButton FbConUIButton;

	// Use this for initialization
	void Start () {

        // The scene needs an object named "ViMAPSNPPrefab", or the GetComponent call on the null
        // result throws.
        SNPObj = GameObject.Find("ViMAPSNPPrefab");
        SNPScrpt = SNPObj.GetComponent<ViMAPSNPScript>();

        FbConUIButton = GetComponent <UIButton>();
        FbConUISprite = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void onFbConnectClick()
    {
        isFbConnected = true;
    }
    void OnGUI()
    {
        // Clearing the flag here keeps the like branch below from firing in the same pass, so a
        // fresh login needs a second click to like.
        if (isFbConnected && !SNPScrpt.isSocialLogedin("FACEBOOK")) {
            isFbConnected = false;
            SNPScrpt.SocialLogin("FACEBOOK");
        }
        if (isFbConnected && SNPScrpt.isSocialLogedin("FACEBOOK")) {
            isFbConnected = false;
            SNPScrpt.SocialLike("FACEBOOK");
		
        }
		
        if (SNPScrpt.isSocialLogedin("FACEBOOK"))
        {
            FbConUISprite.spriteName = "FbLike";
            FbConUIButton.normalSprite = "FbLike";
            FbConUIButton.hoverSprite =  "FbLike";
        }
		
		else
        {
            FbConUISprite.spriteName = "FbConnect";
            FbConUIButton.normalSprite = "FbConnect";
            FbConUIButton.hoverSprite ="FbConnect";
		}
    }
}
