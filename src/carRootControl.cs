/*
 * Each frame, logs the rear-left wheel's rpm and drives both rear wheels with torque from the
 * vertical input axis.
 */
using UnityEngine;

public class carRootControl : MonoBehaviour {
	public WheelCollider leftFWheel;
	public WheelCollider rightFWheel;
	public WheelCollider leftBWheel;
	public WheelCollider rightBWheel;

	public float maxMotorTorque;
	// Update is called once per frame
	void Update () {
		print(leftBWheel.rpm);
		// The axis runs from -1 to 1, so torque spans ±maxMotorTorque; for example, 200 with the
		// axis at 0.5 gives 100.
		leftBWheel.motorTorque = maxMotorTorque*Input.GetAxis("Vertical");
		rightBWheel.motorTorque = maxMotorTorque*Input.GetAxis("Vertical");
	}
}
