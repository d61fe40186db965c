/*
 * Floats upward and grows each frame, then destroys itself after destroyAfter seconds.
 */
using UnityEngine;

public class driftTxt : MonoBehaviour {

	private float timer;
	public float destroyAfter = 2f;

	void Update() {
		// Fixed per-frame steps, so speed follows frame rate.
		transform.position += new Vector3(0f, 0.15f, 0f);
		transform.localScale += new Vector3(0.01f, 0.01f, 0f);

		timer += Time.deltaTime;
		
		if(destroyAfter <= timer){
			Destroy(this.gameObject);
		}	
	}
}
