/*
 * Spawns GameOver at (0.5, 0.5, 0) whenever a Player-tagged object collides with this object, so
 * repeated hits spawn again.
 */
using UnityEngine;

public class fallCheckScript : MonoBehaviour {

		public GameObject GameOver;

		void Update () {
		}

		void OnCollisionEnter (Collision col) {
			
			if(col.gameObject.tag == "Player"){
			
			Instantiate(GameOver, new Vector3(0.5f, 0.5f, 0f), Quaternion.identity);

			}
		}
}
