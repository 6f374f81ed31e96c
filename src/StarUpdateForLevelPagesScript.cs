using UnityEngine;

/// <summary>
/// Sits on the level page. levelNumbers is shared with the modes' star controllers, which count
/// their starts in it and save each under "levelkey"+levelNumbers.
/// </summary>
public class StarUpdateForLevelPagesScript : MonoBehaviour {

	public static int levelNumbers;
}
