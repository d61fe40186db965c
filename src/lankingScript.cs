/*
 * Signs in through Unity's Social API at start, reports the stored TotalScore to a leaderboard
 * once sign-in succeeds, and opens the leaderboard UI when the on-screen button is released.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class lankingScript : MonoBehaviour {
	public GUITexture lankingBtt;
	AudioSource audioF;

	void  Start() {
		audioF = GetComponent<AudioSource>();
		// The score is reported half a second after Authenticate's callback says the sign-in
		// succeeded, once the lobby has written the total.
		ConectarGoogle ();
	}

	void Update() { 
		foreach (Touch touch in Input.touches) {
			// A touch beginning on the button enlarges it and plays the click. A touch ending on
			// it restores the size and opens the board.
			if (lankingBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began){
				audioF.Play ();
				lankingBtt.transform.localScale = new Vector3(0.13f, 0.18f, 1);						
			}else if(lankingBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended){
				lankingBtt.transform.localScale = new Vector3 (0.1f, 0.15f, 1f);
				ShowBoard();
			}
		}
	}
	void SaveScore() {
		int score = PlayerPrefs.GetInt ("TotalScore");
		// The callback only logs and ignores whether the report succeeded.
		Social.ReportScore (score,"LEADERBOARD_ID", success => {Debug.Log("report_score");});
	}

	public void ConectarGoogle() {
		Social.localUser.Authenticate(success => {
			if (success)
			{
				Debug.Log("Login");
				Invoke ("SaveScore", 0.5f);
			}
			else
			{
				Debug.Log("Login Fail !!");
			}
		});
	}

	public void ShowBoard() {
		Social.ShowLeaderboardUI();
	}

	public void ShowAchievement() {
		Social.ShowAchievementsUI();
	}
}
