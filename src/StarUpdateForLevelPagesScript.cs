using UnityEngine;

public class StarUpdateForLevelPagesScript : MonoBehaviour {

	public static int levelNumbers;
}
