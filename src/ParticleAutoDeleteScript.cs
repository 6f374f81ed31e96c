/*
 * Destroys its GameObject once its particle system has stopped and has no live particles.
 */
using UnityEngine;

public class ParticleAutoDeleteScript : MonoBehaviour {

	private ParticleSystem ps;
	
	public void Start(){
				ps = GetComponent<ParticleSystem> ();
		}
	
	public void Update(){
			// If there is no ParticleSystem, the object is never destroyed.
			if (ps) {
				if(!ps.IsAlive()){
					GameObject.Destroy(gameObject);
				}
			}
		}
}
