/*
 * Displays the integer scoreText and owns one reusable explosion effect. Start creates the effect
 * and a hidden copy of getPointX. Whenever exOn is set, the next Update moves the effect to
 * ExPosition and plays its Flame and Smog children.
 */
using UnityEngine;

public class score : MonoBehaviour {
	public int scoreText;
	public GameObject getPointX;
	public GameObject getPointX2;
	public GameObject ExParticle;
	private GameObject ExParticle2;
	public Vector3 ExPosition;
	public bool exOn;
	private ParticleSystem flameSys;
	private ParticleSystem smogSys;		

	void  Start (){
		int fontSize = Mathf.RoundToInt (Screen.width / 20);
		GetComponent<GUIText>().fontSize = fontSize;
		scoreText = 0;
		getPointX2 = Instantiate (getPointX, new Vector3 (60, 20, 5), Quaternion.identity) as GameObject;
		getPointX2.SetActive (false);
		ExParticle2 = Instantiate (ExParticle, new Vector3 (80, 20, 5), Quaternion.identity) as GameObject;
		flameSys = ExParticle2.transform.Find ("Flame").GetComponent<ParticleSystem> ();
		smogSys = ExParticle2.transform.Find ("Smog").GetComponent<ParticleSystem> ();
	}

	void  Update (){
		GetComponent<GUIText>().text = "" + scoreText;
		// Clearing exOn right after playing means each time it is set yields exactly one burst.
		if (exOn) {
			ExParticle2.transform.position = ExPosition;
			flameSys.Play ();
			smogSys.Play ();
			exOn = false;
		}
	}
}
