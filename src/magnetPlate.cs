/*
 * Draws a pulsing ring that follows one unit above the player while the magnet is on, and
 * deactivates itself once guiText's magnetOn goes false.
 */
using UnityEngine;

public class magnetPlate : MonoBehaviour {
	private GameObject plateTarget;

	void Update () {
		plateTarget = GameObject.FindWithTag ("Player");
		transform.position = new Vector3 (plateTarget.transform.position.x, plateTarget.transform.position.y + 1, plateTarget.transform.position.z);
		// The ring grows 20 units per second on x and y, fading from alpha 1 at scale 1 to alpha 0
		// at scale 15. It then snaps back to scale 1 to repeat.
		if (transform.localScale.x < 15f) {
			transform.localScale += new Vector3 (20f, 20f, 0)  * Time.deltaTime;
			GetComponent<Renderer>().material.color = new Vector4 (0, 1f, 150f / 255f, 1 - Mathf.InverseLerp (1f, 15f, transform.localScale.x));
		} else {
			transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		if (!qTextScript.magnetOn) {
			gameObject.SetActive (false);
		}
	}
}
