using UnityEngine;

public class touchControl : MonoBehaviour {
	public GUITexture accelBtt;
	public GUITexture brakeBtt;
	public GUITexture leftBtt;
	public GUITexture rightBtt;

	void Update () {
		GameObject player = GameObject.FindWithTag ("Player");
		if (!player) {
			return;
		}
		carControl cc = player.GetComponent<carControl> ();
		float accel = 0f;
		bool brake = false;
		float steer = 0f;

		// A button counts while a touch is on it, up to the frame it is lifted; carControl turns brake
		// into reverse once the car stands still.
		foreach (Touch touch in Input.touches) {
			if (accelBtt.HitTest (touch.position)) {
				accel = 1f;
			}
			if (brakeBtt.HitTest (touch.position)) {
				brake = true;
			}
			if (leftBtt.HitTest (touch.position)) {
				steer = -1f;
			}
			if (rightBtt.HitTest (touch.position)) {
				steer = 1f;
			}
		}

		// With tilt on (setting), tilting the phone steers instead of the buttons.
		if (PlayerPrefs.GetInt ("tilt") == 1) {
			steer = 0f;
			if (Input.acceleration.x > 0.2f) {
				steer = 1f;
			} else if (Input.acceleration.x < -0.2f) {
				steer = -1f;
			}
		}

		cc.touchAccel = accel;
		cc.brakeBtt = brake;
		cc.touchSteer = steer;
	}
}
