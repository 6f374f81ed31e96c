/*
 * Puts the particle renderer in the ParticleSortLayer sorting layer and destroys the object once
 * the particles are no longer alive.
 */
using UnityEngine;

public class ParticleFix : MonoBehaviour {

	void Start () {
			GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName="ParticleSortLayer";	
	}

	void Update () {
		if(GetComponent<ParticleSystem>()){
			if(!GetComponent<ParticleSystem>().IsAlive()){
				GameObject.Destroy(gameObject);
			}
		}
	}
}
