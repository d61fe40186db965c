/*
 * Loads the lobby scene when TipsClose is called; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tipsScript : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

	public void TipsClose () {
		SceneManager.LoadScene("lobby");
	}
}
