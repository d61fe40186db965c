/*
 * Shows the seconds left on the tracker guide, read from guiText's nGuideTime and nGuideTimer, and
 * deactivates itself once nGuideOn is cleared.
 */
using UnityEngine;

public class rTimeScript : MonoBehaviour {
	public GUIText rTimeTx;

	// Use this for initialization
	void Start () {
		int fontSize = Mathf.RoundToInt (Screen.width / 20);
		rTimeTx.fontSize = fontSize;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		// With nGuideTime at 200 and 0.4 seconds elapsed, 199.6 rounds to 200.
		float mTime = qTextScript.nGuideTime - qTextScript.nGuideTimer;
		rTimeTx.text = "" + Mathf.RoundToInt(mTime);
		if(!qTextScript.nGuideOn){
			gameObject.SetActive (false);
		}
	}
}
