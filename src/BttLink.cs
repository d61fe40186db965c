/*
 * Runs a stage-select menu scene. Start seeds coin and car defaults in PlayerPrefs, places a
 * bonus-stage marker on the stage with the lowest saved score, sizes the score labels from the
 * screen width, spawns the saved car model and unlocks each stage button whose previous stage
 * scored at least scoreLmt. Every frame, Update spins the object tagged Player and checks touches
 * against each GUITexture button. A button grows when a touch begins on it and loads its scene
 * when a touch ends on it. Update also rewrites every score label and the total from PlayerPrefs.
 * The Btt*on flags are set only in Start and are read in Update.
 */
using System.Net.Mime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class BttLink : MonoBehaviour {

	/// <summary>
	/// Stage buttons: lv1Btt always accepts touches, and lv2Btt to lv10Btt accept them only when
	/// the matching Btt*on flag is true.
	/// </summary>
	public GUITexture lv1Btt;
	public GUITexture lv2Btt;
	public GUITexture lv3Btt;
	public GUITexture lv4Btt;
	public GUITexture lv5Btt;
	public GUITexture lv6Btt;
	public GUITexture lv7Btt;
	public GUITexture lv8Btt;
	public GUITexture lv9Btt;
	public GUITexture lv10Btt;

	public GUITexture garageBtt;
	public GUITexture lankingBtt;
	public GUITexture settingBtt;
	public GUITexture tipsBtt;
	public GUITexture bonusStg;

	public AudioClip click;

	/// <summary>
	/// Score labels for stages 1 to 10, filled from the keys "Score1" to "Score10" each frame, and
	/// blank while the stored score is 0.
	/// </summary>
	public GUIText lv1Score;
	public GUIText lv2Score;
	public GUIText lv3Score;
	public GUIText lv4Score;
	public GUIText lv5Score;
	public GUIText lv6Score;
	public GUIText lv7Score;
	public GUIText lv8Score;
	public GUIText lv9Score;
	public GUIText lv10Score;
	public GUIText totalScore;
	public GUIText CarName;
	/// <summary>
	/// Screen width divided by 20 in integer arithmetic, for example 1080 px gives 54; totalScore
	/// uses it directly and the other labels use half.
	/// </summary>
	private int FontSize;
	private int lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10,lvTotal;

	/// <summary>
	/// Both start as copies of lv1Btt's colour, and the disabled one differs only by an alpha of
	/// 0.2.
	/// </summary>
	private Color BttDisabled;
	private Color BttEnabled;

	/// <summary>
	/// A flag is set true in Start when the previous stage's score is at least scoreLmt, and
	/// nothing in this class clears it.
	/// </summary>
	private bool Btt2on,Btt3on,Btt4on,Btt5on,Btt6on,Btt7on,Btt8on,Btt9on,Btt10on;

	private int carNo;
	/// <summary>
	/// Car prefabs chosen by carNo 1 to 16 in the switch in Start.
	/// </summary>
	public GameObject car01, car02, car03, car04, car05, car06, car07, car08, car09, car10,
	car11, car12, car13, car14, car15, car16;
	private GameObject nowCar;
	private GameObject nowCar2;
	public AudioSource audioLB;

	/// <summary>
	/// One-based number of the lowest-scoring stage; being static, it keeps its last value when
	/// Start does not assign it.
	/// </summary>
	public static int bonusStageNo;
	/// <summary>
	/// Unlocking compares with &gt;= (a score of 500 unlocks), while showing the bonus marker needs
	/// Score9 strictly above 500.
	/// </summary>
	private int scoreLmt = 500;
	/// <summary>
	/// Positions for the bonus marker, indexed by stage number minus one.
	/// </summary>
	private Vector3[] bonusPos;

	public GameObject backWin;

	// Use this for initialization
	void Start () {
		// Runs only on first launch, when MyCoin is absent, and gives both coin keys 10.
		if (!PlayerPrefs.HasKey ("MyCoin")) {
			int StCoin=10;
			PlayerPrefs.SetInt ("MyCoin", StCoin);
			PlayerPrefs.SetInt ("GarageCoin", StCoin);
		}

		// Two rows of five: stages 1 to 5 at y 0.53 and stages 6 to 10 at y 0.225, left to right
		// with the same x values in each row.
		bonusPos = new Vector3[]{
			new Vector3(0.176f,0.53f,3),new Vector3(0.338f,0.530f,3),new Vector3(0.5f,0.53f,3),new Vector3(0.661f,0.53f,3),new Vector3(0.824f,0.53f,3),
			new Vector3(0.176f,0.225f,3),new Vector3(0.338f,0.225f,3),new Vector3(0.5f,0.225f,3),new Vector3(0.661f,0.225f,3),new Vector3(0.824f,0.225f,3)};

		//ボーナスステージ
		bonusStg.enabled = false;

		// The marker stays hidden until Score9 exceeds 500. The loop keeps the smallest of Score1
		// to Score10, and the strict < lets ties keep the earlier stage: with scores 800, 600,
		// 600, 900 and so on, stage 2 wins. A missing key reads as 0, so an unplayed stage is
		// chosen first.
		if (PlayerPrefs.GetInt ("Score9") > scoreLmt) {
			bonusStg.enabled=true;

			int snInt=100000;
			for (int i=0; i<10; i++) {
				int stNo = PlayerPrefs.GetInt("Score"+(i+1));
				if (stNo<snInt){
					snInt=stNo;
					bonusStageNo=(i+1);
					// The marker moves each time a new minimum appears, so it ends on the final
					// minimum. If every score is 100000 or more, neither the marker nor
					// bonusStageNo is updated.
					bonusStg.transform.position=bonusPos[bonusStageNo-1];
				}
			}
			Debug.Log (bonusStageNo);
		}


		//UPコイン
		if (!PlayerPrefs.HasKey ("MyCoin")) {
			int StCoin=10;
			PlayerPrefs.SetInt ("MyCoin", StCoin);
		}
		// Replaces any AudioSource assigned in the inspector with the one on this GameObject.
		audioLB = GetComponent<AudioSource>();

		// Color is a struct, so changing BttDisabled's alpha leaves BttEnabled and lv1Btt's colour
		// untouched.
		BttDisabled = lv1Btt.color;
		BttEnabled = lv1Btt.color;
		BttDisabled.a = 0.2f;

		// The division is already an integer, so the rounding changes nothing. Halving is also
		// integer division: 54 gives 27, and 55 gives 27 too.
		FontSize = Mathf.RoundToInt(Screen.width / 20);


		// Uses the saved car number, or on first run stores and uses car 1.
		if( PlayerPrefs.HasKey("playerCarNo"))
		{
			carNo = PlayerPrefs.GetInt("playerCarNo");
		}
		if(!PlayerPrefs.HasKey("playerCarNo"))
		{
			carNo = 1;
			PlayerPrefs.SetInt("playerCarNo", carNo);
		}

		//メニュー文字大きさ
		int fontBtt = Mathf.RoundToInt(FontSize / 2);
		lv1Score.fontSize = fontBtt;
		lv2Score.fontSize = fontBtt;
		lv3Score.fontSize = fontBtt;
		lv4Score.fontSize = fontBtt;
		lv5Score.fontSize = fontBtt;
		lv6Score.fontSize = fontBtt;
		lv7Score.fontSize = fontBtt;
		lv8Score.fontSize = fontBtt;
		lv9Score.fontSize = fontBtt;
		lv10Score.fontSize = fontBtt;
		totalScore.fontSize = FontSize;
		CarName.fontSize = fontBtt;

		// Same scale that a released lv1Btt returns to in Update.
		lv1Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);


		// A carNo with no matching case leaves nowCar unassigned and CarName.text as set in the
		// scene.
		switch(carNo)
		{
		case 1:
	   		nowCar = car01;
			CarName.text="ADP";
			break;
		case 2:
			nowCar = car02;
			CarName.text="Petitexs";
			break;
		case 3:
			nowCar = car03;
			CarName.text="Eclipse";
			break;
		case 4:
			nowCar = car04;
			CarName.text="Boca";
			break;
		case 5:
			nowCar = car05;
			CarName.text="Spear";
			break;
		case 6:
			nowCar = car06;
			CarName.text="Tsumani";
			break;
		case 7:
			nowCar = car07;
			CarName.text="Force Z";
			break;
		case 8:
			nowCar = car08;
			CarName.text="Bullet350";
			break;
		case 9:
			nowCar = car09;
			CarName.text="Sunny";
			break;
		case 10:
			nowCar = car10;
			CarName.text="Meister";
			break;
		case 11:
			nowCar = car11;
			CarName.text="Vulcan";
			break;
		case 12:
			nowCar = car12;
			CarName.text="Hound";
			break;
		case 13:
			nowCar = car13;
			CarName.text="Juggernaut";
			break;
		case 14:
			nowCar = car14;
			CarName.text="Rhino";
			break;
		case 15:
			nowCar = car15;
			CarName.text="Bison";
			break;
		case 16:
			nowCar = car16;
			CarName.text="Super Defrom";
			break;
		}
		// Spawned at the world origin with no rotation.
		Instantiate (nowCar, new Vector3 (0, 0, 0), Quaternion.identity);
		// Physics.gravity is a global setting, so the zero vector stays in effect for scenes
		// loaded later unless something resets it.
		Physics.gravity = new Vector3(0,0,0);

		//性能別ボタン
		if (PlayerPrefs.GetInt ("Score1") < scoreLmt)//Lv2まで500点の更新
		{
			// Stage n+1 unlocks from Score n. For example, Score1 of 499 dims lv2Btt to alpha 0.2
			// and leaves Btt2on false, while 500 restores its colour and sets the flag. Stage 1
			// has no gate.
			lv2Btt.color = BttDisabled;
		}
		else
		{
			lv2Btt.color = BttEnabled;
			Btt2on = true;
		}

		if (PlayerPrefs.GetInt ("Score2")<scoreLmt)
		{
			lv3Btt.color = BttDisabled;
		}
		else
		{
			lv3Btt.color = BttEnabled;
			Btt3on = true;
		}

		if (PlayerPrefs.GetInt ("Score3") < scoreLmt)
		{
			lv4Btt.color = BttDisabled;
		}
		else
		{
			lv4Btt.color = BttEnabled;
			Btt4on = true;
		}

		if (PlayerPrefs.GetInt ("Score4") < scoreLmt)
		{
			lv5Btt.color = BttDisabled;
		}
		else
		{
			lv5Btt.color = BttEnabled;
			Btt5on = true;
		}

		if (PlayerPrefs.GetInt ("Score5") < scoreLmt)
		{
			lv6Btt.color = BttDisabled;
		}
		else
		{
			lv6Btt.color = BttEnabled;
			Btt6on = true;
		}

		if (PlayerPrefs.GetInt ("Score6") < scoreLmt)
		{
			lv7Btt.color = BttDisabled;
		}
		else
		{
			lv7Btt.color = BttEnabled;
			Btt7on = true;
		}

		if (PlayerPrefs.GetInt ("Score7") < scoreLmt)
		{
			lv8Btt.color = BttDisabled;
		}
		else
		{
			lv8Btt.color = BttEnabled;
			Btt8on = true;
		}

		if (PlayerPrefs.GetInt ("Score8") < scoreLmt)
		{
			lv9Btt.color = BttDisabled;
		}
		else
		{
			lv9Btt.color = BttEnabled;
			Btt9on = true;
		}

		if (PlayerPrefs.GetInt ("Score9") < scoreLmt)
		{
			lv10Btt.color = BttDisabled;
		}
		else
		{
			lv10Btt.color = BttEnabled;
			Btt10on = true;
		}

	}
	
	// Update is called once per frame
	void Update () {

		//バックキー
		if (Application.platform == RuntimePlatform.Android) {
			// GetKeyDown is true only in the frame the key goes down, so a press held for several
			// frames schedules one CallBackWin.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				// Each new press schedules another CallBackWin half a second later, so two quick
				// presses spawn two windows.
				Invoke("CallBackWin",0.5f);
			}
		}

		// The object is looked up by tag every frame and turned -10 degrees per second about the
		// world up axis, about 0.17 degrees per frame at 60 fps.
		GameObject player = GameObject.FindWithTag("Player");
		player.transform.Rotate(Vector3.up * Time.deltaTime * (-10f));

		//タイトル
		foreach (Touch touch in Input.touches) {
			// A began touch on the button plays the click, enlarges it and saves StageNo. Loading
			// needs only a touch that ends over the button, so a touch that began elsewhere and
			// slid onto it also loads. A touch that began on it and ended elsewhere leaves it
			// enlarged, with StageNo already saved.
			if (lv1Btt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv1Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 1);
			} else if (lv1Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv1Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				// The load takes effect later, so the remaining button loops and the score refresh
				// still run in this frame.
				SceneManager.LoadScene ("st01");
			}
		}
		foreach (Touch touch in Input.touches) {
			// While Btt2on is false, a locked button gives no sound, no scaling and no scene
			// change.
			if (Btt2on && lv2Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv2Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 2);
			} else if (Btt2on && lv2Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv2Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st02");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt3on && lv3Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv3Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 3);
			} else if (Btt3on && lv3Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv3Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st03");
			}
		}

		foreach (Touch touch in Input.touches) {
			if (Btt4on && lv4Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv4Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 4);
			} else if (Btt4on && lv4Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv4Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st04");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt5on && lv5Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv5Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 5);
			} else if (Btt5on && lv5Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv5Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st05");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt6on && lv6Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv6Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 6);
			} else if (Btt6on && lv6Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv6Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st06");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt7on && lv7Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv7Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 7);
			} else if (Btt7on && lv7Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv7Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st07");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt8on && lv8Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv8Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 8);
			} else if (Btt8on && lv8Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv8Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st08");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt9on && lv9Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv9Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 9);
			} else if (Btt9on && lv9Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv9Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st09");
			}
		}
		foreach (Touch touch in Input.touches) {
			if (Btt10on && lv10Btt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				lv10Btt.transform.localScale = new Vector3(0.17f, 0.27f, 1f);
				PlayerPrefs.SetInt ("StageNo", 10);
			} else if (Btt10on && lv10Btt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				lv10Btt.transform.localScale = new Vector3(0.12f, 0.2f, 1f);
				SceneManager.LoadScene ("st10");
			}
		}

		foreach (Touch touch in Input.touches) {
			// The garage, setting and tips buttons use smaller scales than the stage buttons and
			// do not write StageNo.
			if (garageBtt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				garageBtt.transform.localScale = new Vector3(0.13f, 0.18f, 1f);
			} else if (garageBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				garageBtt.transform.localScale = new Vector3(0.1f, 0.15f, 1f);
				SceneManager.LoadScene ("garage");
			}
		}

		// Setting and tips share one loop. A released tips button returns to 0.115 by 0.16, unlike
		// the 0.1 by 0.15 used for setting.
		foreach (Touch touch in Input.touches) {
			if (settingBtt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				settingBtt.transform.localScale = new Vector3(0.13f, 0.18f, 1f);
			} else if (settingBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				settingBtt.transform.localScale = new Vector3(0.1f, 0.15f, 1f);
				SceneManager.LoadScene ("setting");
			}
			if (tipsBtt.HitTest(touch.position)  && touch.phase == TouchPhase.Began) {
				audioLB.PlayOneShot (click,1.0f);
				tipsBtt.transform.localScale = new Vector3(0.13f, 0.18f, 1f);
			} else if (tipsBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) { 

				// Tips returns to its own resting size rather than the 0.1 by 0.15 of the other
				// side buttons.
				tipsBtt.transform.localScale = new Vector3(0.115f, 0.16f, 1f);
				SceneManager.LoadScene ("tips");
			}
		}
		//スコア取得
		lv1 = PlayerPrefs.GetInt ("Score1");
		// A stored 0 and a missing key both read as 0 and show an empty label, so an unplayed
		// stage looks the same as one scored zero.
		if (lv1 == 0) {
			lv1Score.GetComponent<GUIText> ().text = "";
		} else {
			lv1Score.GetComponent<GUIText> ().text = "" + lv1;
		}
		lv2 = PlayerPrefs.GetInt ("Score2");
		if (lv2 == 0) {
			lv2Score.GetComponent<GUIText> ().text = "";
		} else {
			lv2Score.GetComponent<GUIText> ().text = "" + lv2;
		}
		lv3 = PlayerPrefs.GetInt ("Score3");
		if (lv3 == 0) {
			lv3Score.GetComponent<GUIText> ().text = "";
		} else {
			lv3Score.GetComponent<GUIText> ().text = "" + lv3;
		}
		lv4 = PlayerPrefs.GetInt ("Score4");
		if (lv4 == 0) {
			lv4Score.GetComponent<GUIText> ().text = "";
		} else {
			lv4Score.GetComponent<GUIText> ().text = "" + lv4;
		}
		lv5 = PlayerPrefs.GetInt ("Score5");
		if (lv5 == 0) {
			lv5Score.GetComponent<GUIText> ().text = "";
		} else {
			lv5Score.GetComponent<GUIText> ().text = "" + lv5;
		}
		lv6 = PlayerPrefs.GetInt ("Score6");
		if (lv6 == 0) {
			lv6Score.GetComponent<GUIText> ().text = "";
		} else {
			lv6Score.GetComponent<GUIText> ().text = "" + lv6;
		}
		lv7 = PlayerPrefs.GetInt ("Score7");
		if (lv7 == 0) {
			lv7Score.GetComponent<GUIText> ().text = "";
		} else {
			lv7Score.GetComponent<GUIText> ().text = "" + lv7;
		}
		lv8 = PlayerPrefs.GetInt ("Score8");
		if (lv8 == 0) {
			lv8Score.GetComponent<GUIText> ().text = "";
		} else {
			lv8Score.GetComponent<GUIText> ().text = "" + lv8;
		}
		lv9 = PlayerPrefs.GetInt ("Score9");
		if (lv9 == 0) {
			lv9Score.GetComponent<GUIText> ().text = "";
		} else {
			lv9Score.GetComponent<GUIText> ().text = "" + lv9;
		}
		lv10 = PlayerPrefs.GetInt ("Score10");
		if (lv10 == 0) {
			lv10Score.GetComponent<GUIText> ().text = "";
		} else {
			lv10Score.GetComponent<GUIText> ().text = "" + lv10;
		}
		// Sum of the ten values just read, recomputed every frame.
		lvTotal = lv1+lv2+lv3+lv4+lv5+lv6+lv7+lv8+lv9+lv10;
		if (lvTotal == 0) {
			totalScore.GetComponent<GUIText> ().text = "";
		} else {
			totalScore.GetComponent<GUIText> ().text = "" + lvTotal;
			// TotalScore is written every frame while the sum is non-zero; a zero sum leaves the
			// stored value unchanged.
			PlayerPrefs.SetInt("TotalScore", lvTotal);
		}
	}

	/// <summary>
	/// Each call creates a new backWin instance at viewport-style coordinates (0.5, 0.58) with z
	/// 10.
	/// </summary>
	void CallBackWin(){
		//ホーム画面呼出
		Instantiate (backWin, new Vector3 (0.5f,0.58f,10), Quaternion.identity);
	}
}
