/*
 * Runs a settings screen with a music volume slider and a tilt check box, both kept in
 * PlayerPrefs. Start loads bgmVol, which defaults to 0.5, and tilt. OnGUI draws the slider into
 * bgmValue. Update applies bgmValue to the music source, toggles tilt on taps, and saves the
 * volume only when exit is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class setting : MonoBehaviour {
	public GUITexture exitBtt;
	public GUITexture tiltBtt;
	public GUITexture tiltChk;
	public GUISkin guiskin01;
	public float bgmValue;
	public float fxValue;
	public AudioSource bgmSource;
	public AudioSource fxsSource;

	void Start () {
		bgmSource.Play();
		fxsSource.Play();
		tiltBtt.enabled = false;
		if (!PlayerPrefs.HasKey ("bgmVol")) {
			bgmValue = 0.5f;
		} else {
			bgmValue = PlayerPrefs.GetFloat ("bgmVol");
		}
		// tilt is written as 0 when absent, so the read below always finds a stored value.
		if (!PlayerPrefs.HasKey ("tilt")) {
			PlayerPrefs.SetInt ("tilt", 0);
		}
		if (PlayerPrefs.GetInt ("tilt") == 0) {
			tiltChk.enabled = false;
		} else {
			tiltChk.enabled = true;
		}
	}

	void OnGUI() {
		GUI.skin = guiskin01;
		// The thumb width and slider rectangle are fractions of the screen size, so the layout
		// scales with resolution.
		GUI.skin.horizontalSliderThumb.fixedWidth = Screen.width / 20;
		bgmValue = GUI.HorizontalSlider (new Rect (Screen.width / 1.86f, Screen.height / 2.3f, Screen.width / 2.6f, Screen.height / 16), bgmValue, 0, 1);
	}

	void Update () {
		foreach(Touch touch in Input.touches ){
			if (exitBtt.enabled == true && exitBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began){
				PlayerPrefs.SetFloat ("bgmVol", bgmValue);
				SceneManager.LoadScene("lobby");
			}
		}
		foreach(Touch touch in Input.touches ){
			// The else-if keeps one touch from checking and then unchecking in the same pass. The
			// visibility of tiltChk serves as the current tilt state.
			if (tiltChk.enabled == false && tiltBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began){
				tiltChk.enabled = true;
				PlayerPrefs.SetInt ("tilt", 1);
			}else if (tiltChk.enabled == true && tiltBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began){
				tiltChk.enabled = false;
				PlayerPrefs.SetInt ("tilt", 0);
			}
		}
		print (PlayerPrefs.GetInt ("tilt"));
		print (tiltChk.enabled);
		// Volume follows the slider live, but it is persisted only by the exit button.
		bgmSource.volume = bgmValue;
	}
}
