/*
 * Destroys its own game object once destroyAfter seconds of frame time accumulate.
 */
using UnityEngine;

public class destroyTimer : MonoBehaviour {

	private float timer;
	public float destroyAfter = 2;

	void Update() {
		timer += Time.deltaTime;
		
		if(destroyAfter <= timer){
			Destroy(this.gameObject);
		}	
	}
}
