/*
 * Sets guiText's magnet and tracker guide durations to 200 seconds at start.
 */
using UnityEngine;

public class sdCarScript : MonoBehaviour {	
	void  Start (){	
		GameObject qText = GameObject.Find ("QuestionText");
		guiText qTextScript = qText.GetComponent<guiText>();
		qTextScript.magnetTime = 200f;
		qTextScript.nGuideTime = 200f;
	}
}
