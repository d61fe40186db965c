/*
 * Pushes the Rigidbody upward by 50 on each physics step until timer reaches destroyAfter seconds,
 * then adds no force.
 */
using UnityEngine;

public class explosionTest : MonoBehaviour {
	float timer;
	public float destroyAfter = 0.0001f;

	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime is the fixed step. With a 0.02 s step and
		// destroyAfter at 0.05, the steps at 0.02 and 0.04 push, and the push stops at 0.06.
		timer += Time.deltaTime; 
		if( destroyAfter <= timer )
		{
			GetComponent<Rigidbody>().AddForce(0f, 0f, 0f);
		}else{
			GetComponent<Rigidbody>().AddForce(0f, 50f,0f);
		}
	}
}
