/*
 * Wrong-answer object: it flags the question UI, and on a player hit shows the score's shared
 * penalty label and explosion, takes 30 points, and hides itself.
 */
using UnityEngine;

public class destroyX : MonoBehaviour {
    Vector3 oldPosition;
	// Use this for initialization
	void Start () {
        GameObject QuestionText = GameObject.Find("QuestionText");
        guiText guiScript = QuestionText.GetComponent<guiText>();
        guiScript.answerSw = true;
    }
	
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {

            GameObject ScoreText = GameObject.Find("ScoreText");
            score sc = ScoreText.GetComponent<score>();



            oldPosition = transform.position;
            sc.getPointX2.transform.position = oldPosition;
            sc.getPointX2.SetActive(true);
            sc.ExPosition = oldPosition;
            sc.exOn = true;

            if (sc.scoreText != 0)
            {
                sc.scoreText -= 30;

            }
            
            // Any result below 30 is cleared to 0; for example, 45 becomes 15 and then 0.
            if(sc.scoreText < 30)
            {
                sc.scoreText = 0;
            }
            gameObject.SetActive (false);
		}
		
	}
}
