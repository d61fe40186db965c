/*
 * Results screen shown after a stage. Start reads the stage number from PlayerPrefs, stops the
 * camera's audio, sizes the texts to the screen width, and fills in this run's score, the stage
 * coins and the stored best score for stages 1 to 10. Update treats closeBtt and coin2Btt as touch
 * buttons that grow on press and shrink on release. Releasing close loads the lobby, and releasing
 * coin2 shows the rewarded ad, which adds 10 to the saved MyCoin when it finishes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class yourScoreWinScript : MonoBehaviour {
    public GameObject yourScoreText;
    public GameObject bestScoreText;
    public GameObject myCoinText;
    public GUITexture loading;
    public GUITexture closeBtt;
    public GUITexture coin2Btt;
    AudioSource audioI;
    public AudioClip click;
    /// <summary>
    /// Stage number read from StageNo at start; PlayerPrefs.GetInt returns 0 if that key was never
    /// saved.
    /// </summary>
    int nowStage;

    int thisScore;

    // Use this for initialization
    void Start() {
        nowStage = PlayerPrefs.GetInt("StageNo");
		GameObject.Find("myCamera").GetComponent<AudioSource>().Stop();
        loading.enabled = false;
        audioI = GetComponent<AudioSource>();
        // Screen.width / 16 is integer division, so a 1000 px screen gives 62, not 62.5;
        // RoundToInt only converts the already truncated value.
        yourScoreText.GetComponent<GUIText>().fontSize = Mathf.RoundToInt(Screen.width / 16);
        bestScoreText.GetComponent<GUIText>().fontSize = Mathf.RoundToInt(Screen.width / 16);
        myCoinText.GetComponent<GUIText>().fontSize = Mathf.RoundToInt(Screen.width / 24);

        GameObject gameControl = GameObject.Find("ScoreText");
        score gC = gameControl.GetComponent<score>();
        // On the bonus stage, the shown score is 300 above the score component's value; for
        // example, 120 becomes 420.
        if (nowStage == BttLink.bonusStageNo) {
            thisScore = gC.scoreText + 300;
        }
        else {
            thisScore = gC.scoreText;
        }
        yourScoreText.GetComponent<GUIText>().text = "" + thisScore;
        myCoinText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("StageCoin");
        // Only stages 1 to 10 have a best-score key, so any other stage leaves bestScoreText
        // unchanged; a stage with no saved best shows 0.
        if (nowStage == 1) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score1");
        }
        if (nowStage == 2) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score2");
        }
        if (nowStage == 3) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score3");
        }
        if (nowStage == 4) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score4");
        }
        if (nowStage == 5) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score5");
        }
        if (nowStage == 6) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score6");
        }
        if (nowStage == 7) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score7");
        }
        if (nowStage == 8) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score8");
        }
        if (nowStage == 9) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score9");
        }
        if (nowStage == 10) {
            bestScoreText.GetComponent<GUIText>().text = "" + PlayerPrefs.GetInt("Score10");
        }
    }
    // Update is called once per frame
    void Update() {
        foreach (Touch touch in Input.touches) {
            // Each button reacts only to a touch that begins or ends over it; a touch that moves
            // off keeps the enlarged scale.
            if (closeBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
                audioI.PlayOneShot(click, 1.0f);
                closeBtt.transform.localScale = new Vector3(0.21f, 0.2f, 1);
            } else if (closeBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
                closeBtt.transform.localScale = new Vector3(0.16f, 0.15f, 1);
                loading.enabled = true;
                ShowSkippableAd();
            }
            if (coin2Btt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
                audioI.PlayOneShot(click, 1.0f);
                coin2Btt.transform.localScale = new Vector3(0.27f, 0.27f, 1);
            } else if (coin2Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
                coin2Btt.transform.localScale = new Vector3(0.22f, 0.22f, 1);
                loading.enabled = true;
                ShowRewardedAd();
            }
        }
    }
    public void ShowRewardedAd() {
        // Until the "rewarded2x" placement is ready and Advertisement is initialized, DelayAd
        // retries this method every 0.5 s, with no limit on attempts.
        if (!Advertisement.IsReady("rewarded2x") || !Advertisement.isInitialized) {
            DelayAd();
        } else {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewarded2x", options);
            // The lobby loads right after Show is called, without waiting for HandleShowResult.
            SceneManager.LoadScene("lobby");
        }
    }
    void HandleShowResult(ShowResult result) {
        // Only a fully watched ad pays out; a skipped or failed one adds nothing.
        if (result == ShowResult.Finished) {
            int currentCoin = PlayerPrefs.GetInt("MyCoin") + 10;
            PlayerPrefs.SetInt("MyCoin", currentCoin);
        }
    }
    void DelayAd() {
        // Invoke looks the method up by its name string, so renaming ShowRewardedAd would silently
        // stop the retry.
        Invoke("ShowRewardedAd", 0.5f);
    }
    public void ShowSkippableAd() {
        SceneManager.LoadScene("lobby");
    }
}
