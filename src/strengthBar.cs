/*
 * Shows the car's nowStrength as a fraction of strength, both on a filled image and as a whole
 * percentage.
 */
using UnityEngine;
using UnityEngine.UI;

public class strengthBar : MonoBehaviour {
	public Image stF;
	public Text stPer;
	
	// Update is called once per frame
	void Update () {
		GameObject carS = GameObject.FindWithTag ("Player");
		carControl carScript = carS.GetComponent<carControl>();
		// A strength of 45 out of 60 fills 0.75 and shows 75.
		stF.fillAmount = ((float)carScript.nowStrength / (float)carScript.strength);
		stPer.text = "" + Mathf.RoundToInt (stF.fillAmount * 100);
	}
}
