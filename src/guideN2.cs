/*
 * Places a marker on the line from the player's car toward the position stored in slot 0 of
 * guiText's answerPos, at 12% of the distance, and shows it only while guiText's nGuideOn flag is
 * set. Start reads that target position and the stage colour once. Update finds the car and the
 * QuestionText object again every frame.
 */
using UnityEngine;

public class guideN2 : MonoBehaviour {
	private float angleN;
	private Vector3 qPosition;
	private int stNo;
	private Color guideNcolor;

	void Start(){
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		// The right answer always takes slot 0; answerNo is the last wrong one placed.
		qTextScript.answerSw = true;
		qPosition = qTextScript.answerPos [0];
		stNo = PlayerPrefs.GetInt ("StageNo");
		// Stages 1 to 10 all pick white; any other StageNo leaves the colour at the struct default
		// of all zeros before alpha is set.
		switch (stNo) {
		case 1: guideNcolor = Color.white; break;
		case 2: guideNcolor = Color.white; break;
		case 3: guideNcolor = Color.white; break;
		case 4: guideNcolor = Color.white; break;
		case 5: guideNcolor = Color.white; break;
		case 6: guideNcolor = Color.white; break;
		case 7: guideNcolor = Color.white; break;
		case 8: guideNcolor = Color.white; break;
		case 9: guideNcolor = Color.white; break;
		case 10: guideNcolor = Color.white; break;
		}
		// Alpha 0.9 keeps the marker slightly see-through whatever colour was chosen.
		guideNcolor.a = 0.9f;
		GetComponent<Renderer>().material.color = guideNcolor;
	}

	void Update () {
		GameObject carPosition = GameObject.FindWithTag ("Player");
		Vector3 relativePosition = qPosition - carPosition.transform.position;
		float nDistance = Vector3.Distance (qPosition, carPosition.transform.position);
 		// Atan2 on z and x gives the heading on the ground plane, and cos and sin rebuild a unit
 		// direction from it. A target 50 units away puts the marker 6 units from the car, at the
 		// car's own height.
 		angleN = Mathf.Atan2 (relativePosition.z, relativePosition.x);
		transform.position = carPosition.transform.position + new Vector3 (Mathf.Cos (angleN) * nDistance * 0.12f, 0, Mathf.Sin (angleN) * nDistance * 0.12f);

		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		if (qTextScript.nGuideOn == true) {
			GetComponent<Renderer> ().enabled = true;		
		} else {
			GetComponent<Renderer> ().enabled = false;
		}
	}
}
