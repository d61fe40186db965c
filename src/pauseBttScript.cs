using UnityEngine;

public class pauseBttScript : MonoBehaviour {
	public GameObject pauseWin;

	void Update () {
		foreach (Touch touch in Input.touches) {
			// Stops the game's time and opens the pause window; pauseScript resumes or leaves.
			if (Time.timeScale != 0 && GetComponent<GUITexture>().HitTest(touch.position) && touch.phase == TouchPhase.Began) {
				Time.timeScale = 0;
				Instantiate (pauseWin, new Vector3 (0.5f, 0.5f, 0), Quaternion.identity);
			}
		}
	}
}
