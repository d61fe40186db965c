using UnityEngine;

public class colliderTest : MonoBehaviour {
	public WheelCollider wheelFL;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Logs the rpm of the front-left wheel every frame.
		print(wheelFL.rpm);
	}
}
