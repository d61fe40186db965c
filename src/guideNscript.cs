/*
 * Moves a screen-space GUIText pointer around the edge of the screen so it points from the
 * camCenter object toward the position in slot 0 of guiText's answerPos. Start sizes the font and
 * computes the angle of the screen diagonal. Update converts the ground-plane direction to the
 * target into degrees and picks which edge the label sits on, and where along it. The label hides
 * when the target is closer than 40 units.
 */
using UnityEngine;

public class guideNscript : MonoBehaviour {
	private GameObject camCenter;
	private Vector3 positionN01;
	private Vector3 fromCamCenter;
	private Vector3 resultPosition;
	private float screenRatio;
	private float guideNangle;

	void  Start (){
		int fontSize = Mathf.RoundToInt (Screen.width / 40);
		GetComponent<GUIText>().fontSize = fontSize;
		camCenter = GameObject.FindWithTag ("camCenter");
		// This is the angle from the screen centre to a corner, in degrees. On a 1920x1080 screen,
		// Atan2(540, 960) is about 29.4, so headings between -29.4 and 29.4 map to the right edge.
		screenRatio = Mathf.Atan2 (Screen.height / 2f, Screen.width / 2f) * 180 / Mathf.PI;
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		// The right answer always takes slot 0; answerNo is the last wrong one placed.
		qTextScript.answerSw = true;
		positionN01 = qTextScript.answerPos [0];
		print (positionN01);
	}

	void  Update (){
		fromCamCenter = camCenter.transform.position;
		resultPosition = positionN01 - fromCamCenter;
		guideNangle = Mathf.Atan2 (resultPosition.z, resultPosition.x) * 180 / Mathf.PI;
		// Right edge: InverseLerp maps -screenRatio..screenRatio onto 0..1, so a heading of 0
		// lands at viewport y 0.5.
		if ((guideNangle < screenRatio) && (guideNangle > screenRatio * -1)) {
			float guideNratio;
			guideNratio = Mathf.InverseLerp (screenRatio * -1, screenRatio, guideNangle);
			transform.position = new Vector3 (0.98f, Mathf.Lerp (0.18f, 0.82f, guideNratio), 3f);
		}
		// Top edge: x runs from 0.98 down to 0.02 as the heading sweeps from screenRatio to 180 -
		// screenRatio.
		if ((guideNangle > screenRatio) && (guideNangle < 180 - screenRatio)) {
			float guideNratio;
			guideNratio = 1 - Mathf.InverseLerp (screenRatio, 180 - screenRatio, guideNangle);
			transform.position = new Vector3 (Mathf.Lerp(0.02f, 0.98f, guideNratio), 0.84f, 3f);
		}
		// Upper left edge: a heading of 180 sits at y 0.5 and rises to 0.82 at 180 - screenRatio.
		if ((guideNangle > 180 - screenRatio) && (guideNangle < 180)) {
			float guideNratio;
			guideNratio = 1 - Mathf.InverseLerp (180 - screenRatio, 180, guideNangle);
			transform.position = new Vector3 (0.02f, Mathf.Lerp(0.5f, 0.82f, guideNratio), 3f);
		}
		// Lower left edge for negative headings: at -180 the ratio is 1, giving y 0.5, and the
		// label falls toward 0.18 near the lower corner angle.
		if ((guideNangle < (180 - screenRatio) * -1) && (guideNangle > -180)) {
			float guideNratio;
			guideNratio = 1 - Mathf.InverseLerp (-180, (180 - screenRatio) * -1, guideNangle);
			transform.position = new Vector3 (0.02f, Mathf.Lerp(0.18f, 0.5f, guideNratio), 3f);
		}	
		// Bottom edge: x is the raw 0..1 position between the two lower corner angles, and y is
		// fixed at 0.23. A heading exactly on a boundary matches no branch and keeps the last
		// position.
		if ((guideNangle < screenRatio * -1) && (guideNangle > (180 - screenRatio) * -1)) {
			transform.position = new Vector3 (Mathf.InverseLerp ((180 - screenRatio) * -1, screenRatio * -1, guideNangle), 0.23f, 3f);
		}
		if (Vector3.Distance (fromCamCenter, positionN01) < 40f) {
			GetComponent<GUIText>().enabled = false;
		} else {
			GetComponent<GUIText>().enabled = true;
		}
	}
}
