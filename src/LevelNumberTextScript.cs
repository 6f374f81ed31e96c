/*
 * Sets the text label to the parent tile's name, the same name LevelLoader parses as the level
 * number.
 */
using UnityEngine;

public class LevelNumberTextScript : MonoBehaviour {

	void Start () {
		gameObject.GetComponent<TextMesh>().text=transform.parent.gameObject.name;
	}

	void Update () {
	}
}
