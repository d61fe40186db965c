/*
 * Switches red-orange smoke emission on when stRatio drops below 0.7, using 1 - stRatio both as
 * the switch and as the particle alpha.
 */
using UnityEngine;

public class stSmokeScript : MonoBehaviour {
	public float stRatio;
	private float stRatio2;
	ParticleSystem.EmissionModule em;
	ParticleSystem.MainModule main;

	// Use this for initialization
	void Start () {
		ParticleSystem part = GetComponent<ParticleSystem> ();
		em = part.emission;
		main = part.main;
	}
	
	// Update is called once per frame
	void Update () {
		// stRatio 0.4 gives 0.6, so emission is on and alpha is 0.6.
		stRatio2 = 1 - stRatio;
		if (stRatio2 > 0.3f) {
			em.enabled = true;
		} else {
			em.enabled = false;
		}
		main.startColor = new Color (1f, 0.2f, 0, stRatio2);
	}
}
