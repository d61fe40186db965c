/*
 * Title screen. It activates the Google Play Games platform and drifts and zooms the car, dust and
 * background images a little each frame. When a touch begins over a UI element, it plays a click,
 * enlarges the car and loads the lobby.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class startBttScript : MonoBehaviour {
	public AudioClip click;
	public RawImage tCar;
	public RawImage tDust;
	public RawImage tBg;
	AudioSource audioH;

	void Start () {
		GooglePlayGames.PlayGamesPlatform.Activate();
	}

	void Update () {
		audioH = GetComponent<AudioSource>();
		tCar.transform.localPosition += new Vector3 (0.012f, 0, 0);
		tDust.transform.localPosition += new Vector3 (-0.008f, 0, 0);
		tDust.transform.localScale += new Vector3 (0.00008f, 0.00008f, 0);
		tBg.transform.localScale += new Vector3 (0.00004f, 0.00004f, 0);

		//UIがどのタッチを受け取るかチェックする
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {			
				// Only touch 0 is tested, using its fingerId, against the event system's UI hit
				// check.
				if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)) {
					//音を鳴らす
					audioH.PlayOneShot(click,1.0f);
					//車を拡大する
					tCar.transform.localScale += new Vector3 (0.08f, 0.05f, 0);
					// The click and the enlarged car are seen before loadScene runs 0.5 seconds
					// later.
					Invoke ("loadScene", 0.5f);
				}
			}
		}
	}
	void loadScene(){
		SceneManager.LoadScene ("lobby");
	}
}
