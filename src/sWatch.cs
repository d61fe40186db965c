/*
 * A spinning stopwatch pickup. When the player touches it, it adds the car's SwatchTime seconds to
 * the timeScript countdown, plays the star particle there and deactivates itself.
 */
using UnityEngine;

public class sWatch : MonoBehaviour {

	private GameObject StarParticle;
	private int SwatchTime;
	private ParticleSystem ps;

	void  Start (){
		GameObject carSet = GameObject.FindWithTag("Player");
		carControl carScript = carSet.GetComponent<carControl>();
		// The bonus is copied once at Start, so later changes to carControl's SwatchTime do not
		// affect this pickup.
		SwatchTime = carScript.SwatchTime;
		StarParticle = GameObject.FindWithTag ("particleStar");
		ps = StarParticle.GetComponent<ParticleSystem>();
	}

	void  Update (){
		transform.Rotate (0f, 80f * Time.deltaTime, 0f );
	}

	void  OnCollisionEnter ( Collision col  ){
		if(col.gameObject.tag == "Player"){
			GameObject timeText = GameObject.Find ("TimeText");
			timeScript timeScript = timeText.GetComponent<timeScript>();
			// Raising limitTime lengthens the round, because timeScript recomputes leftTime from
			// limitTime every frame.
			timeScript.limitTime = timeScript.limitTime + SwatchTime;
			StarParticle.transform.position = transform.position;
			ps.Play ();
			gameObject.SetActive(false);
		}
	}
}
