/*
 * Settles a finished stage, then animates a result panel. Start reads the stage number and the
 * ScoreText score, removes the pause button, loads that stage's best score, saves a new best,
 * computes the coin reward and adds it to MyCoin. Update grows the panel over one second, then
 * after resultWinAfter seconds spawns the plain or best-score window and destroys itself.
 * currentScore and recordScore carry Start's comparison into Update.
 */
using UnityEngine;

public class gameOverScript : MonoBehaviour {

	private float timer;
	public float resultWinAfter = 2f;
	private int stageCoin;
	public GameObject yourScoreWin;
	public GameObject bestScoreWin;
	private GameObject PauseBtt;
	public int recordScore;
	public int currentScore;
	private int nowStage;

	void Start () {

			nowStage = PlayerPrefs.GetInt("StageNo");

			GameObject scoreTextObj = GameObject.Find("ScoreText");
			score scoreObj = scoreTextObj.GetComponent<score>();

			PauseBtt = GameObject.Find("pauseBtt");
			Destroy(PauseBtt);

			// Bonus stage results get a flat 300 extra before comparison with the record.
			if(nowStage == BttLink.bonusStageNo){
				currentScore = scoreObj.scoreText + 300;
			}
			else{
				currentScore = scoreObj.scoreText;
			}

			// Stages outside 1 to 10 leave recordScore unchanged; a missing key reads as 0.
			if(nowStage == 1){
				recordScore = PlayerPrefs.GetInt("Score1");
			}

			if(nowStage == 2){
				recordScore = PlayerPrefs.GetInt("Score2");
			}

			if(nowStage == 3){
				recordScore = PlayerPrefs.GetInt("Score3");
			}

			if(nowStage == 4){
				recordScore = PlayerPrefs.GetInt("Score4");
			}

			if(nowStage == 5){
				recordScore = PlayerPrefs.GetInt("Score5");
			}

			if(nowStage == 6){
				recordScore = PlayerPrefs.GetInt("Score6");
			}

			if(nowStage == 7){
				recordScore = PlayerPrefs.GetInt("Score7");
			}

			if(nowStage == 8){
				recordScore = PlayerPrefs.GetInt("Score8");
			}

			if(nowStage == 9){
				recordScore = PlayerPrefs.GetInt("Score9");
			}

			if(nowStage == 10){
				recordScore = PlayerPrefs.GetInt("Score10");
			}

			// Starts invisible; Update scales it up.
			transform.localScale = new Vector3 (0f, 0f, 0f);

			if(currentScore > recordScore){
				PlayerPrefs.SetInt("Score" + nowStage, currentScore);
				// Integer division throughout: score 1250 over record 1000 gives 5 + 6 + 2 = 13
				// coins.
				stageCoin = Mathf.RoundToInt (5 + (currentScore / 200) + ((currentScore - recordScore) / 100));
			}
			else{
				// E.g. score 450 gives 5 + 2 = 7 coins.
				stageCoin = Mathf.RoundToInt (5 + (currentScore / 200));
			}
			
			// StageCoin holds only this run's reward, while MyCoin keeps the running total.
			PlayerPrefs.SetInt("StageCoin", stageCoin);
			int totalCoin = PlayerPrefs.GetInt("MyCoin") + stageCoin;
			PlayerPrefs.SetInt("MyCoin", totalCoin);
	}

	void Update () {

		timer += Time.deltaTime;
		// Linear grow-in, e.g. at 0.5 s the scale is (0.25, 0.075).
		if(timer < 1f){
			transform.localScale = new Vector3 (0.5f * timer, 0.15f * timer, 1f);
		}
		else{
			transform.localScale = new Vector3 (0.5f, 0.15f, 0f);
		}

		
		if(resultWinAfter <= timer){

			// recordScore still holds the old best, so a tie shows yourScoreWin.
			if(currentScore <= recordScore){
			Instantiate(yourScoreWin, new Vector3(0.5f, 0.5f, 0f), Quaternion.identity);
			}
			else{
			Instantiate(bestScoreWin, new Vector3(0.5f, 0.5f, 0f), Quaternion.identity);
			}

		Destroy (this.gameObject);
		}
	}
}
