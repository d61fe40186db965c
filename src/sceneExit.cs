/*
 * Loads the lobby scene whenever its public ExitBtt method is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sceneExit : MonoBehaviour {	
	public sceneExit (){
	}

	public void ExitBtt  (){
		SceneManager.LoadScene("lobby");
	}
}
