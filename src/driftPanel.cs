/*
 * Awards 100 points to the ScoreText score and spawns driftQuad at this panel when an
 * answerO-tagged collider enters while carControl.braked is true.
 */
using UnityEngine;

public class driftPanel : MonoBehaviour {
	public GameObject driftQuad;

	void Update () {
	
	}


	void OnTriggerEnter (Collider col) {

		if(col.gameObject.tag == "answerO" && carControl.braked == true){
			GameObject scoreTextObj = GameObject.Find("ScoreText");
			score scoreObj = scoreTextObj.GetComponent<score>();
			scoreObj.scoreText += 100;
			Instantiate(driftQuad, transform.position, Quaternion.identity);	
		}

	}
}
