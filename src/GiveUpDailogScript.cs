using UnityEngine;

public class GiveUpDailogScript : MonoBehaviour {

	public static bool lerpOut;
	public static bool lerpIn;
	public static int giveUpMoves;
}
