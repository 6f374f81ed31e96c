using UnityEngine;

public class AnimationAutoDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Meant to be called at the end of an animation; it removes this object and lets the pause
    /// dialog open.
    /// </summary>
    public void KillMePlease()
    {
        Destroy(gameObject);
        GameObject.Find("PlayOnPlayOffDailogBox").GetComponent<PlayOnPlayOffScript>().isDailogOn = true;
    }
}
