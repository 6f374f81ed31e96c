/*
 * Hides three child objects at start and lets any script show them again through a static method,
 * since the children are held in static fields.
 */
using UnityEngine;

public class _SideBallDestroyerScript : MonoBehaviour {

	private static GameObject child0;
	private static GameObject child1;
	private static GameObject child2;
	

	// Use this for initialization
	void Start () {
		child0 = transform.GetChild (0).gameObject;
		child1 = transform.GetChild (1).gameObject;
		child2 = transform.GetChild (2).gameObject;

		child0.SetActive (false);
		child1.SetActive (false);
		child2.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Start must have run first, because before that the static fields are null.
	/// </summary>
	public static void sideDestroyerEnabled(){
		child0.SetActive (true);
		child1.SetActive (true);
		child2.SetActive (true);
	}


}
