/*
 * Shows the seconds left on the magnet power-up, read from guiText each frame, and deactivates its
 * own object once magnetOn is cleared.
 */
using UnityEngine;

public class mTimeScript : MonoBehaviour {
	public GUIText mTimeTx;

	// Use this for initialization
	void Start () {
		int fontSize = Mathf.RoundToInt (Screen.width / 20);
		mTimeTx.fontSize = fontSize;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		// Remaining time is magnetTime minus the elapsed magnetTimer; 200 minus 12.6 displays 187.
		float mTime = qTextScript.magnetTime - qTextScript.magnetTimer;
		mTimeTx.text = "" + Mathf.RoundToInt(mTime);
		if (!qTextScript.magnetOn) {
			gameObject.SetActive (false);
		}
	}
}
