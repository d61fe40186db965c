/*
 * A spinning magnet pickup. When it touches the player, it plays the shared star particle at the
 * pickup, switches on the magnet ring and countdown objects held by guiText, and deactivates
 * itself.
 */
using UnityEngine;

public class magnetScript : MonoBehaviour {
	public GameObject mTime;	
	private GameObject StarParticle;
	private ParticleSystem ps;

	// Use this for initialization
	void Start () {
		StarParticle = GameObject.FindWithTag ("particleStar");
		ps = StarParticle.GetComponent<ParticleSystem>();
	}

	void Update () {
		transform.Rotate (0f, 80f * Time.deltaTime, 0f );
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {	
			StarParticle.transform.position = transform.position;
			ps.Play ();
			GameObject qText = GameObject.Find ("QuestionText");
			guiText qTextScript = qText.GetComponent<guiText>();
			// Only a pickup taken while the magnet is off activates the plate and timer. Resetting
			// magnetTimer on every pickup restarts the full magnetTime countdown.
			if (!qTextScript.magnetOn) {
				qTextScript.magnetPlate2.SetActive (true);
				qTextScript.mTime2.SetActive (true);
				qTextScript.magnetOn = true;
			}
			qTextScript.magnetTimer = 0f;
			gameObject.SetActive (false);
		}
	}
}
