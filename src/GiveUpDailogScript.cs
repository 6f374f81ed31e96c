using UnityEngine;

/// <summary>
/// Give-up dialog for all three modes. It slides in while lerpIn is set and back to where it
/// started while lerpOut is set (the failed dialog sets lerpOut when it opens). giveUpMoves are
/// extra moves the modes' LevelFailed scripts add to NoOfMoves.
/// </summary>
public class GiveUpDailogScript : MonoBehaviour {

	public static bool lerpOut;
	public static bool lerpIn;
	public static int giveUpMoves;
	public float speedFact;

	private Vector3 startPos;
	private Vector3 endPos;

	void Start () {
		startPos=transform.position;
		endPos=new Vector3(0f,0f,startPos.z);
		lerpOut=false;
		lerpIn=false;
	}

	void Update () {
		if(lerpIn){
			transform.position=Vector3.Lerp(transform.position,endPos,speedFact);
		}
		if(lerpOut){
			transform.position=Vector3.Lerp(transform.position,startPos,speedFact);
		}
	}
}
