/*
 * Turns share and invite button clicks into Facebook dialogs and rewards the player with coins
 * when a dialog ends without cancel or error. The click handlers only set a flag. The next OnGUI
 * pass makes the SDK call and clears the flag. Start must run first: it builds the share link from
 * the bundle identifier, reads the product name and caches the AudioSource. Each rewarding
 * callback adds 100 to the static CoinsCollectScript.coinsInt, saves it under "firstTimeCoin" and
 * plays the coin clip when LeftPanelScript.isSoundOn is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;

public class FbNativeShareInvite : MonoBehaviour {

	string fbShareUrl;
	public string fbImageUrl;
	string gameLinkName;
	public string gameLinkCaption;
	public string gameLinkDescrp;
	public string gameInviteText;

	private bool isShare;
    private bool isInvite;
	
	public AudioClip coinCollectAudio;
	private AudioSource coinAudioSource;

	// Use this for initialization
	void Start () {

        fbShareUrl = "https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier +"&hl=en";

        isShare =isInvite= false;

        gameLinkName = Application.productName;

		coinAudioSource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onShareClick()
	{
        isShare = true;

	}
	public void onInviteClick()
	{
		isInvite = true;
	}

	void FbShare(){
		// new System.Uri throws if fbImageUrl is null or not an absolute URI, so the inspector
		// field must hold a full image URL before a share is attempted.
		FB.FeedShare("", 
		            new System.Uri(fbShareUrl), 
		            gameLinkName,
		            gameLinkCaption, 
		            gameLinkDescrp, 
		            new System.Uri(fbImageUrl), 
		            "", ShareCallback); 
	}


	/// <summary>
	/// Passes the same link, title, description and picture to FB.ShareLink and reports to the same
	/// ShareCallback as FbShare.
	/// </summary>
	void FbShareLink() {
		// Share link using FB.ShareLink()
		FB.ShareLink(
			new System.Uri(fbShareUrl),//link
			gameLinkName,//title
			gameLinkDescrp,//description
			new System.Uri(fbImageUrl),//picture
			ShareCallback);
	}

	private void ShareCallback (IShareResult result) {
		// A cancelled dialog or any error text only logs, so no coins are given.
		if (result.Cancelled || !string.IsNullOrEmpty(result.Error)) {
			Debug.Log("ShareLink Error: "+result.Error);
		} else if (!string.IsNullOrEmpty(result.PostId)) {

            // The "firstTimeCoin" key holds the running coin total, and TodayBonus reads and
            // writes it too.
            CoinsCollectScript.coinsInt = CoinsCollectScript.coinsInt + 100;
            PlayerPrefs.SetInt("firstTimeCoin", CoinsCollectScript.coinsInt);
			
			if(LeftPanelScript.isSoundOn){
				coinAudioSource.clip = coinCollectAudio;
				coinAudioSource.Play();
			}
			Debug.Log(result.PostId);
		} else {

            // With no error and no PostId, the share still counts as done and pays the same 100
            // coins.
            CoinsCollectScript.coinsInt = CoinsCollectScript.coinsInt + 100;
            PlayerPrefs.SetInt("firstTimeCoin", CoinsCollectScript.coinsInt);
			
			Debug.Log("ShareLink success!");
		    if(LeftPanelScript.isSoundOn){
				coinAudioSource.clip = coinCollectAudio;
				coinAudioSource.Play();
			}
		}
	}
	
    void FBInvite()
    {
        // The "app_users" filter limits the request dialog to friends who already use the app.
        IEnumerable<string> filters = new List<string>() { "app_users" };
        FB.AppRequest(gameInviteText, null,null, filters,null,null,null,InviteCallBack);

    }
    void InviteCallBack(IAppRequestResult result)
    {
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("InviteLink Error: " + result.Error);
        }
        else
        {

            CoinsCollectScript.coinsInt = CoinsCollectScript.coinsInt + 100;
            PlayerPrefs.SetInt("firstTimeCoin", CoinsCollectScript.coinsInt);
			
			Debug.Log("InviteLink success!");
			
			if(LeftPanelScript.isSoundOn){
				coinAudioSource.clip = coinCollectAudio;
				coinAudioSource.Play();
			}
		}
	}

	void OnGUI()
	{
		// OnGUI can run several times per frame, so each flag is cleared right after its call to
		// open one dialog per click.
		if (isShare) {
			FbShare();
		    isShare = false;
		}
        if (isInvite)
        {
            FBInvite();
            isInvite = false;
        }
	}
}
