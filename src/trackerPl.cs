/*
 * Holds an arrow two units above the player, aimed at the object tagged answerO, and fades it out
 * as the car gets close. It deactivates itself once guiText's nGuideOn is cleared.
 */
using UnityEngine;

public class trackerPl : MonoBehaviour {
	private GameObject TkPlateTarget;
	private GameObject answerO;
	public GameObject arrow;
	private float aDistance;
	private Color arrowColor = Color.white;

	// Use this for initialization
	void Start () {
		arrowColor.a = 1f;
		arrow.GetComponent<Renderer>().material.color = arrowColor;
	}

	// Update is called once per frame
	void Update () {
		TkPlateTarget = GameObject.FindWithTag ("Player");
		transform.position = new Vector3 (TkPlateTarget.transform.position.x, TkPlateTarget.transform.position.y + 2, TkPlateTarget.transform.position.z);
		answerO = GameObject.FindWithTag ("answerO");
		// LookAt runs after the move, so the aim is taken from this frame's position above the
		// car.
		transform.LookAt (answerO.transform.position);
		aDistance = Vector3.Distance (transform.position, answerO.transform.position);
		// The arrow is fully opaque beyond 70 units, invisible under 60, and fades linearly in
		// between; at 65 units alpha is 0.5.
		if (aDistance > 70f) {
			arrowColor.a = 1f;
		} else if (aDistance < 60) {
			arrowColor.a = 0;
		} else {
			arrowColor.a = (aDistance - 60) / 10;
		}
		arrow.GetComponent<Renderer>().material.color = arrowColor;
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		if (!qTextScript.nGuideOn) {
			gameObject.SetActive (false);
		}
	}
}
