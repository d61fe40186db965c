/*
 * Runs the round countdown and the combo timer in whole seconds of Time.time. limitTime is an
 * absolute deadline, so adding to it extends the round. Setting ComboOn restarts a 15-second combo
 * window, and when the window expires the combo texts clear and ComboNum resets. Game over
 * destroys the player and this object and spawns GameOver.
 */
using UnityEngine;

public class timeScript : MonoBehaviour {
	public int limitTime;
	public int limitTimeBase = 120;
	public GameObject GameOver;
	public GameObject ComboTime;
	public GameObject ComboNumTxt;
	public bool ComboOn;
	public int ComboNum;
	public int comboStart;
	public int comboLeft;
	public int leftTime;
	public bool gameover;

	void Start () {
		int fontSize = Mathf.RoundToInt (Screen.width / 20);
		GetComponent<GUIText>().fontSize = fontSize;
		ComboTime.GetComponent<GUIText> ().fontSize = fontSize;
		ComboNumTxt.GetComponent<GUIText> ().fontSize = fontSize / 2;
		// If Start runs at 3 seconds, limitTime is 123 and leftTime shows 120.
		limitTime = limitTimeBase + (Mathf.RoundToInt (Time.time));
		ComboOn = false;
		comboLeft = 0;
		ComboNum = 0;
	}

	void Update () {
		// comboLeft is computed from last frame's comboStart, so a newly started combo appears
		// from the next frame.
		comboLeft = comboStart - (Mathf.RoundToInt (Time.time));
		if (ComboOn) {
			comboStart = 15 + (Mathf.RoundToInt (Time.time));
			ComboOn = false;}
		if (comboLeft == 0) {
			ComboTime.GetComponent<GUIText> ().text = "";
			ComboNumTxt.GetComponent<GUIText> ().text = "";
			ComboOn = false;
			ComboNum = 0;}
		if (comboLeft > 0) {
			ComboTime.GetComponent<GUIText> ().text = "" + comboLeft;
			ComboNumTxt.GetComponent<GUIText> ().text = "" + ComboNum;}
		leftTime = limitTime - (Mathf.RoundToInt (Time.time));
		GetComponent<GUIText> ().text = "" + leftTime;
		// A leftTime of 0 sets gameover, and the block below then acts in the same frame.
		if (leftTime == 0) {
			gameover = true;}
		if (gameover) {
			GameObject car = GameObject.FindWithTag ("Player");
			Destroy (car);
			Destroy (gameObject);
			Instantiate (GameOver, new Vector3 (0.5f, 0.5f, 0), Quaternion.identity);}
	}
}
