using UnityEngine;

public class lookAt : MonoBehaviour {
	private GameObject targetA;
	private int stNo;

	// Update is called once per frame
	void Update () {
		targetA = GameObject.Find ("myCamera");
		// Aims at the point mirrored away from the camera, so the forward axis faces away from it.
		transform.LookAt(2 * transform.position - targetA.transform.position);
	}
}
