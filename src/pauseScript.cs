/*
 * Handles a pause overlay with resume and lobby buttons. A touch that begins on either button
 * enlarges it and sets Time.timeScale back to 1. A touch that ends on it restores its size and
 * then either destroys this overlay or loads the lobby scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pauseScript : MonoBehaviour {
	public GUITexture resumeBtt;
	public GUITexture menuBtt;

	void  Start (){
		resumeBtt.transform.localScale = new Vector3(0.4f, 0.35f, 1f);
		menuBtt.transform.localScale = new Vector3(0.4f, 0.35f, 1f);
	}

	void Update () {
		foreach (Touch touch in Input.touches) {
			if (resumeBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began){
				resumeBtt.transform.localScale = new Vector3(0.43f, 0.38f, 1f);
				// Time resumes on the press rather than the release, so the game runs again even
				// if the finger slides off before lifting.
				Time.timeScale = 1;			
			}else if(resumeBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
				resumeBtt.transform.localScale = new Vector3(0.4f, 0.35f, 1f);
				Destroy (gameObject);
			}
		}
		foreach (Touch touch in Input.touches) {
			if (menuBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began){
				menuBtt.transform.localScale = new Vector3(0.43f, 0.38f, 1f);
				Time.timeScale = 1;
			}else if(menuBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
				menuBtt.transform.localScale = new Vector3(0.4f, 0.35f, 1f);
				SceneManager.LoadScene("lobby");
			}
		}
	}
}
