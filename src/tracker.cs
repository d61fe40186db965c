/*
 * A spinning tracker pickup. When the player touches it, it turns on the guide plate and countdown
 * held by guiText, restarts nGuideTimer, plays the star particle at the pickup and deactivates
 * itself.
 */
using UnityEngine;

public class tracker : MonoBehaviour {
	private GameObject StarParticle;	
	private ParticleSystem ps;

	// Use this for initialization
	void Start () {
		StarParticle = GameObject.FindWithTag ("particleStar");
		ps = StarParticle.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0f, 80f * Time.deltaTime, 0f );
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			GameObject qText = GameObject.Find ("QuestionText");
			guiText qTextScript = qText.GetComponent<guiText>();
			// A pickup taken while the guide is already on only resets the timer, which refills
			// the full nGuideTime.
			if (!qTextScript.nGuideOn) {
				qTextScript.TkPlate2.SetActive (true);
				qTextScript.rTime2.SetActive (true);
				qTextScript.nGuideOn = true;
			}
			qTextScript.nGuideTimer = 0f;
			StarParticle.transform.position = transform.position;
			ps.Play ();
			gameObject.SetActive (false);
		}
	}
}
