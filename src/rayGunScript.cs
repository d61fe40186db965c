/*
 * When the Jump button is released, spawns one rayGunClone at a random point over the 400-by-400
 * square around the origin, at height 100.
 */
using UnityEngine;

public class rayGunScript : MonoBehaviour {
	public GameObject rayGunClone;

	void Update () {
		if (Input.GetButtonUp("Jump")) {
			bool cloneSet = false;
			// Random points are retried until a downward ray from height 100 first hits a collider
			// tagged questionArea, so a clone spawns only above that area.
			while(cloneSet == false){
				RaycastHit hit;
				Vector3 clonePosition = new Vector3 (Random.Range (-200f, 200f), 100f, Random.Range (-200f, 200f));
				Ray ray = new Ray (clonePosition, (Vector3.down));
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.tag == "questionArea" ){
						Instantiate (rayGunClone, clonePosition, Quaternion.identity);
						cloneSet = true;
					}
				}
			}
		}
	}
}
