/*
 * Keeps one music object alive across scene loads; any copy whose Awake runs after the first
 * destroys itself.
 */
using UnityEngine;

public class MusicObjScript : MonoBehaviour {

	private static MusicObjScript _instance;

	void Awake () {

		if(!_instance){
			_instance=this;
		}
		else{
			Destroy(gameObject);
		}

		DontDestroyOnLoad(gameObject);
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
