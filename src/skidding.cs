/*
 * Plays a skid sound from the wheel's AudioSource when the absolute sideways slip reported by its
 * WheelCollider reaches skidAt.
 */
using UnityEngine;

public class skidding : MonoBehaviour {
	private float skidAt = 0.3f;
	private float currentFrictionValue;
	private float soundWait;
	private AudioSource audioG;

	// Use this for initialization
	void Start () {
		audioG = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		WheelHit GroundHit;
		transform.GetComponent<WheelCollider>().GetGroundHit(out GroundHit);
		currentFrictionValue = Mathf.Abs (GroundHit.sidewaysSlip);

		// soundWait limits restarts to one per 0.2 seconds. Between skids it keeps falling below
		// zero, which only means the next skid plays at once.
		if (skidAt <= currentFrictionValue && soundWait <= 0) {
			audioG.volume = 0.5f;
			audioG.Play ();
			soundWait = 0.2f;
		}
		soundWait -= Time.deltaTime;
	}
}
