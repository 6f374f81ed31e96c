/*
 * Opens rating and more-games pages for the running platform. On Android, isGoogle picks the store
 * page or the portal address built from CID and PID. Windows Store (ARM, x64, x86) and iPhone
 * builds use the inspector URLs or fixed strings. Any other platform, such as the editor, opens
 * nothing.
 */
using UnityEngine;

public class RateAndMoreGamesScript : MonoBehaviour {

	public string androidMoreGamesUrl;
	public string iosMoreGamesUrl;
	public string windowsMoreGAmesUrl;
	public bool isGoogle;
	public int CID;
	public int PID;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onRateItClick(){
		if (Application.platform == RuntimePlatform.Android) {
			if(isGoogle){
				Application.OpenURL("https://play.google.com/store/apps/details?id="+Application.bundleIdentifier);
			}
			else{
				// CID and PID are appended as plain integers, so CID 12 and PID 34 give query
				// values Cid=12 and Appid=34.
				Application.OpenURL("http://www.games-portal.example/wap/index.aspx?Cid="+ CID + "&Appid=" + PID +"");
			}
		}

		// These are separate ifs, but the running platform matches at most one of them.
		if (Application.platform == RuntimePlatform.MetroPlayerARM || Application.platform == RuntimePlatform.MetroPlayerX64 || Application.platform == RuntimePlatform.MetroPlayerX86) {
			Application.OpenURL("");
		}
		
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.OpenURL("");
		}
	}
	
	public void onMoreGamesClick(){
		if (Application.platform == RuntimePlatform.Android) {
			if(isGoogle){
				Application.OpenURL(androidMoreGamesUrl);
			}
			else{
				// Only CID is sent here; PID is not part of the more-games address.
				Application.OpenURL("http://www.games-portal.example/wap/index.aspx?Cid=" + CID + "");
			}
		}

		if (Application.platform == RuntimePlatform.MetroPlayerARM || Application.platform == RuntimePlatform.MetroPlayerX64 || Application.platform == RuntimePlatform.MetroPlayerX86) {
			Application.OpenURL(windowsMoreGAmesUrl);
		}
		
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.OpenURL(iosMoreGamesUrl);
		}
	}
}
