/*
 * Builds arithmetic questions and scatters their answer boxes across a 3D field. The stage number
 * read from player preferences picks the question mix, the field shape and the item odds. Start
 * clones one correct-answer box, eleven decoy boxes and several hidden item and display objects.
 * While makeQuestion is set, Update writes a question to this object's GUIText and the answer onto
 * the correct box, places that box, may activate items, and clears the flag. While answerSw is
 * set, one decoy per frame is placed at least 10 units from every earlier box, with a wrong value
 * from the same range as the answer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class guiText : MonoBehaviour {
	
	/// <summary>
	/// Operands of the current question. Each question method overwrites both before building the
	/// text, so they always match the shown question.
	/// </summary>
	public int questionNoA;
	public int questionNoB;
	public TextMesh resultMesh;
	public TextMesh resultXMesh;
	public GameObject questionBox;
 	public GameObject questionXBox;
	public GameObject MagnetClon;
	public GameObject wakitalkyClon;
	public GameObject sWatchClon;
	public bool destroyQuestX = false;
	public bool magnetOn = false;
	public bool nGuideOn = false;
	public bool trackerOn = false;
	public Vector3 position01;
	
	/// <summary>
	/// Holds the box positions for one question and is rebuilt with 12 slots each time. Slot 0 is
	/// the correct box and slots 1 to 11 are decoys, so the spacing loop compares a candidate
	/// against every box placed so far.
	/// </summary>
	public Vector3[] answerPos;
	/// <summary>
	/// Counts decoys placed for the current question and doubles as an index. The decoy methods
	/// read QuestionPFX[answerNo - 1], so it must be incremented before they run: the first decoy
	/// uses answerNo 1 and clone 0.
	/// </summary>
	public int answerNo;
	/// <summary>
	/// While true and fewer than 11 decoys exist, Update adds exactly one decoy per frame, so a
	/// full set takes 11 frames. This class reads the flag but never sets it.
	/// </summary>
	public bool answerSw = false;
	/// <summary>
	/// Stage selector loaded in Start. Only values 1 to 10 match a block in Update. Any other
	/// value, including the 0 returned when the key is absent, builds no question.
	/// </summary>
	int stNo;
	/// <summary>
	/// Correct answer of the current question. Each decoy method compares its random value against
	/// it and bumps a match by one, so a decoy never shows this number.
	/// </summary>
	int result;
	
	int magnetChance;
	int trackerChance;
	int nGuideChance;
	int sWatchChance;
	/// <summary>
	/// Starts true, so the first Update builds a question. Each stage block sets it false after one
	/// pass, so one question is built per true setting.
	/// </summary>
	public bool makeQuestion = true;
	Vector3 tempPos1;
	/// <summary>
	/// magnetTimer grows by frame time while magnetOn is set; the flag drops once it reaches
	/// magnetTime. Update never resets the timer, so it must be back at zero when the flag is
	/// turned on, or the flag drops on the next frame.
	/// </summary>
	public float magnetTime;
	public float magnetTimer;
	public float trackerTime;
	public float trackerTimer;
	public float nGuideTime;
	public float nGuideTimer;
	/// <summary>
	/// Drawn once per question and kept, so the decoy branch in the same stage picks the matching x
	/// method and its value range.
	/// </summary>
	int Qtype;
	/// <summary>
	/// Set by the question method, rising by 10 per kind, from 10 for Add1n1 to 100 for Min3n3.
	/// </summary>
	public int Qpoint;
	
	/// <summary>
	/// The single correct-answer box. It is repositioned for every question rather than recreated.
	/// </summary>
	GameObject QuestionPF;
	/// <summary>
	/// Eleven decoy boxes, one per decoy slot; index i holds answerPos[i + 1].
	/// </summary>
	GameObject [] QuestionPFX;
	GameObject Magnet;
	GameObject Nguide;
	GameObject Swatch;
	public GameObject magnetPlate;
	public GameObject magnetPlate2;
	public GameObject TkPlate;
	public GameObject TkPlate2;
	public GameObject mTime;
	public GameObject mTime2;
	public GameObject rTime;
	public GameObject rTime2;
	public GameObject backWin;
	
	void Start () {
		
		// Sets gravity for the whole physics scene, not only for objects this script creates.
		Physics.gravity = new Vector3(0, -12.0f, 0);
		
		// Screen.width / 20 is integer division, so RoundToInt only sees a whole number: a width
		// of 1090 gives 54, not 54.5 rounded.
		int _fontSize = Mathf.RoundToInt(Screen.width / 20);
		GetComponent<GUIText>().fontSize = _fontSize;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so stNo stays outside 1 to 10 unless the
		// key was saved.
		stNo = PlayerPrefs.GetInt("StageNo");
	
		QuestionPF = (GameObject)Instantiate (questionBox, new Vector3(10, 20, -5), Quaternion.identity);
		
		// Each clone is parked at a distinct z (0, 5, ... 50) until Update moves it and sets it
		// active.
		QuestionPFX = new GameObject[11];
			for (int i = 0; i < 11; i++) {
				QuestionPFX[i] = (GameObject)Instantiate (questionXBox, new Vector3(10, 20, 5*i), Quaternion.identity);
			}
		
		// The three item clones start inactive. Update activates one only when it is currently
		// inactive, so an item already in the field keeps its place.
		Magnet = (GameObject)Instantiate (MagnetClon, new Vector3(20, 20, 5), Quaternion.identity);
		Magnet.SetActive(false);
		
		Nguide = (GameObject)Instantiate (wakitalkyClon, new Vector3(30, 20, 5), Quaternion.identity);
		Nguide.SetActive(false);
		
		Swatch = (GameObject)Instantiate (sWatchClon, new Vector3(40, 20, 5), Quaternion.identity);
		Swatch.SetActive(false);
		
		// The public field is overwritten with the clone, so after Start magnetPlate2 refers to
		// the scene instance, not an assigned object. This clone alone is rotated 90 degrees about
		// X.
		magnetPlate2 = (GameObject)Instantiate (magnetPlate, new Vector3 (40 , 30, 5), Quaternion.Euler(90, 0, 0));
		magnetPlate2.SetActive(false);
		
		TkPlate2 = (GameObject)Instantiate (TkPlate, new Vector3 (40 , 40, 5), Quaternion.identity);
		TkPlate2.SetActive(false);
		// mTime2 and rTime2 get small coordinates (x 0.94, y 0.57 and 0.45) unlike the field
		// objects, and both start hidden.
		mTime2 = (GameObject)Instantiate (mTime, new Vector3(0.94f, 0.57f, 0), Quaternion.identity);
		mTime2.SetActive(false);
		
		rTime2 = (GameObject)Instantiate (rTime, new Vector3(0.94f, 0.45f, 0), Quaternion.identity);
		rTime2.SetActive(false);
	}

	void Update () {
		
		// GetKeyDown is true only in the frame the key goes down, so holding it queues one Invoke.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				// Invoke calls CallBackWin by name after half a second; each press schedules its
				// own call, so two presses create two windows.
				Invoke("CallBackWin", 0.5f);
			}
		}
		
		// The three timed flags use the same pattern: accumulate frame time while on, and switch
		// off once the timer is at or past its limit.
		if (magnetOn == true) {
			magnetTimer += Time.deltaTime;
			if (magnetTime <= magnetTimer) {
				magnetOn = false;
			}
		}
		if (nGuideOn == true) {
			nGuideTimer += Time.deltaTime;
			if (nGuideTime <= nGuideTimer) {
				nGuideOn = false;
			}
		}
		if (trackerOn == true) {
			trackerTimer += Time.deltaTime;
			if (trackerTime <= trackerTimer) {
				trackerOn = false;
			}
		}
		
		// Stage 1 uses only addition of two single digits on a square field of ±45 in x and z. The
		// same block shape repeats for every stage below.
		if (makeQuestion == true && stNo == 1) {
			
			// A fresh array drops positions from the previous question, so the spacing check only
			// sees boxes of the current one.
			answerPos = new Vector3[12];
			answerNo = 0;
			
			Add1n1();
			
			// y is fixed at 10 for every box, so Vector3.Distance in the spacing loop measures
			// horizontal separation only.
			answerPos[answerNo] = new Vector3(Random.Range(-45.0f, 45.0f), 10.0f, Random.Range(-45.0f, 45.0f));
			QuestionPF.transform.position = answerPos[0];

			
			// Random.Range with ints excludes the maximum, so 0 to 9 is drawn and "< 1" gives a 1
			// in 10 chance.
			magnetChance = Random.Range(0, 10);
			if (magnetChance < 1 && Magnet.activeSelf == false) {
				Magnet.SetActive(true);
				Magnet.transform.position = new Vector3(Random.Range(-45.0f, 45.0f), 10.0f, Random.Range(-45.0f, 45.0f));
			}
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 0 && Nguide.activeSelf == false) {
				Nguide.SetActive(true);
				Nguide.transform.position = new Vector3(Random.Range(-45.0f, 45.0f), 10.0f, Random.Range(-45.0f, 45.0f));
			}
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 0 && Swatch.activeSelf == false) {
				Swatch.SetActive(true);
				Swatch.transform.position = new Vector3(Random.Range(-45.0f, 45.0f), 10.0f, Random.Range(-45.0f, 45.0f));
			}
			
			// Clearing the flag here makes the block run once; the decoy block just below can
			// still run in this same frame.
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 1) {
			
			Vector3 tempPos = new Vector3(Random.Range(-45.0f, 45.0f), 10.0f, Random.Range (-45.0f, 45.0f));
			
			// Setting k to -1 restarts the scan at 0 after the loop's k++, so a fresh candidate is
			// checked against all boxes again. The loop ends only when the candidate is at least
			// 10 units from slot 0 and every decoy so far.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempPos = new Vector3(Random.Range(-45.0f, 45.0f), 10.0f, Random.Range (-45.0f, 45.0f));
					k = -1;
				}
			}
			
			// Incrementing first lets Add1n1x write into clone answerNo - 1 and the position go
			// into the new slot.
			answerNo++;			
			Add1n1x();
			answerPos[answerNo] = tempPos;
			// The clone is activated and then moved, so it becomes visible at its new position on
			// this frame.
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
		// Stage 2 uses a rectangle of ±85 in x and ±41 in z and mixes one-digit addition and
		// subtraction.
		if (makeQuestion == true && stNo == 2) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			// The int overload excludes 3, so Qtype is 1 or 2 with equal odds.
			Qtype = Random.Range(1, 3);
			QuestionPF.SetActive (true);
			if (Qtype == 1) {
				Min1n1 ();
			}else{
				Add1n1 ();
			}
			
			answerPos[answerNo] = new Vector3(Random.Range(-85.0f, 85.0f), 10.0f, Random.Range(-41.0f, 41.0f));
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			if (magnetChance < 1 && Magnet.activeSelf == false) {
				Magnet.SetActive(true);
				Magnet.transform.position = new Vector3(Random.Range(-85.0f, 85.0f), 10.0f, Random.Range(-41.0f, 41.0f));
			}
			nGuideChance = Random.Range(0, 10);
			// Unlike stage 1, this item has a 1 in 10 chance here.
			if (nGuideChance < 1 && Nguide.activeSelf == false) {
				Nguide.SetActive(true);
				Nguide.transform.position = new Vector3(Random.Range(-85.0f, 85.0f), 10.0f, Random.Range(-41.0f, 41.0f));
			}
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 0 && Swatch.activeSelf == false) {
				Swatch.SetActive(true);
				Swatch.transform.position = new Vector3(Random.Range(-85.0f, 85.0f), 10.0f, Random.Range(-41.0f, 41.0f));
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 2) {
			
			Vector3 tempPos = new Vector3(Random.Range(-85.0f, 85.0f), 10.0f, Random.Range (-41.0f, 41.0f));
			
			// Same restart scan as stage 1, using this stage's rectangle for retries.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempPos = new Vector3(Random.Range(-85.0f, 85.0f), 10.0f, Random.Range (-41.0f, 41.0f));
					k = -1;
				}
			}
			
			answerNo++;
			// Uses the Qtype stored when the question was made, so subtraction questions get
			// decoys from 0 to 9.
			if (Qtype == 1) {
				Min1n1x ();
			}else{
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
		if (makeQuestion == true && stNo == 3) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			// Qtype is 1 to 4: values 3 and 4 (half the time) give Add2n1, 2 gives Min1n1, and 1
			// gives Add1n1.
			Qtype = Random.Range(1, 5);
			QuestionPF.SetActive (true);
			if (Qtype >= 3) {
				Add2n1 ();
			}else if (Qtype == 2){
				Min1n1 ();
			}else {
				Add1n1 ();
			}
			
			// Draws in a square of ±75 and, if the point falls outside the disc of radius 75 (75²
			// = 5625), redraws once in ±53. Because 53·√2 ≈ 74.95, the second draw always lands in
			// the disc.
			float x = Random.Range (-75.0f, 75.0f);
			float z = Random.Range (-75.0f, 75.0f);
			if (x*x + z*z > 5625)
			{
				 x = Random.Range (-53.0f, 53.0f);
				 z = Random.Range (-53.0f, 53.0f);
			}
			answerPos[answerNo] = new Vector3(x, 10.0f, z);
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			// The position is drawn before the activeSelf check, so random values are consumed
			// even when the item is already active.
			if (magnetChance < 1) {
				float x1 = Random.Range (-75.0f, 75.0f);
				float z1 = Random.Range (-75.0f, 75.0f);
				if (x1*x1 + z1*z1 > 5625)
				{
					 x1 = Random.Range (-53.0f, 53.0f);
					 z1 = Random.Range (-53.0f, 53.0f);
				}
				if (Magnet.activeSelf == false) 
				{
					Magnet.SetActive(true);
					Magnet.transform.position = new Vector3(x1, 10.0f, z1);
				}
			}
			
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 1) {
				
				float x2 = Random.Range (-75.0f, 75.0f);
				float z2 = Random.Range (-75.0f, 75.0f);
				if (x2*x2 + z2*z2 > 5625)
				{
					 x2 = Random.Range (-53.0f, 53.0f);
					 z2 = Random.Range (-53.0f, 53.0f);
				}
				
				if (Nguide.activeSelf == false) {
					Nguide.SetActive(true);
					Nguide.transform.position = new Vector3(x2, 10.0f, z2);
				}
			}
			
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 0) {
				float x3 = Random.Range (-75.0f, 75.0f);
				float z3 = Random.Range (-75.0f, 75.0f);
				if (x3*x3 + z3*z3 > 5625)
				{
					 x3 = Random.Range (-53.0f, 53.0f);
					 z3 = Random.Range (-53.0f, 53.0f);
				}
				
				if (Swatch.activeSelf == false) {
					Swatch.SetActive(true);
					Swatch.transform.position = new Vector3(x3, 10.0f, z3);
				}
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 3) {
			
			float tempx = Random.Range (-75.0f, 75.0f); 
			float tempz = Random.Range (-75.0f, 75.0f);
			// Decoys use the same disc rule as the correct box, so all boxes share one playable
			// area.
			if (tempx*tempx + tempz*tempz > 5625)
			{
				 tempx = Random.Range (-53.0f, 53.0f);
				 tempz = Random.Range (-53.0f, 53.0f);
			}
			
			Vector3 tempPos = new Vector3(tempx, 10.0f, tempz);
			
			// Each retry repeats the disc rule before the distance check restarts from slot 0.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempx = Random.Range (-75.0f, 75.0f); 
					tempz = Random.Range (-75.0f, 75.0f);
					if (tempx*tempx + tempz*tempz > 5625)
					{
						tempx = Random.Range (-53.0f, 53.0f);
						tempz = Random.Range (-53.0f, 53.0f);
					}
					tempPos = new Vector3(tempx, 10.0f, tempz);
					k = -1;
				}
			}
			
			answerNo++;
			// Matches the thresholds used for the question, keeping decoy ranges equal to the
			// answer range.
			if (Qtype >= 3) {
				Add2n1x ();
			}  else if (Qtype == 2){
				Min1n1x ();
			}  else {
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		///////////////// 난이도 중 
		if (makeQuestion == true && stNo == 4) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive(true);
			// Qtype 1 to 100 acts as a percentage: 51 to 100 (50%) Min2n1, 26 to 50 (25%) Add2n1,
			// 16 to 25 (10%) Min1n1, 1 to 15 (15%) Add1n1.
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Min2n1 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Add2n1 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min1n1 ();
			} else {
				Add1n1 ();
			}
			
			// Disc of radius 94 (94² = 8836); the redraw square of ±66 reaches about 93.3 at its
			// corners, inside the disc.
			float x = Random.Range (-94.0f, 94.0f);
			float z = Random.Range (-94.0f, 94.0f);
			if (x*x + z*z > 8836)
			{
				 x = Random.Range (-66.0f, 66.0f);
				 z = Random.Range (-66.0f, 66.0f);
			}
			answerPos[answerNo] = new Vector3(x , 10.0f, z );
			QuestionPF.transform.position = answerPos[0];
		
			magnetChance = Random.Range(0, 10);
			// Here the magnet and the second item each get a 2 in 10 chance.
			if (magnetChance < 2) {
				
				float x1 = Random.Range (-94.0f, 94.0f);
				float z1 = Random.Range (-94.0f, 94.0f);
				if (x1*x1 + z1*z1 > 8836)
				{
					 x1 = Random.Range (-66.0f, 66.0f);
					 z1 = Random.Range (-66.0f, 66.0f);
				}
				if (Magnet.activeSelf == false) {
					Magnet.SetActive(true);
					Magnet.transform.position = new Vector3(x1, 10.0f, z1);
				}
			}
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 2) {
				
				float x2 = Random.Range (-94.0f, 94.0f);
				float z2 = Random.Range (-94.0f, 94.0f);
				if (x2*x2 + z2*z2 > 8836)
				{
					 x2 = Random.Range (-66.0f, 66.0f);
					 z2 = Random.Range (-66.0f, 66.0f);
				}
				if (Nguide.activeSelf == false) {
					Nguide.SetActive(true);
					Nguide.transform.position = new Vector3(x2, 10.0f, z2);
				}
			}
			sWatchChance = Random.Range(0, 10);
			// 1 in 10 chance for the third item in this stage.
			if (sWatchChance < 1) {
				float x3 = Random.Range (-94.0f, 94.0f);
				float z3 = Random.Range (-94.0f, 94.0f);
				if (x3*x3 + z3*z3 > 8836)
				{
					 x3 = Random.Range (-66.0f, 66.0f);
					 z3 = Random.Range (-66.0f, 66.0f);
				}
				
				if (Swatch.activeSelf == false) {
					Swatch.SetActive(true);
					Swatch.transform.position = new Vector3(x3, 10.0f, z3);
				}
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 4) {
			
			float tempx = Random.Range (-94.0f, 94.0f); 
			float tempz = Random.Range (-94.0f, 94.0f);
			if (tempx*tempx + tempz*tempz > 8836)
			{
				 tempx = Random.Range (-66.0f, 66.0f);
				 tempz = Random.Range (-66.0f, 66.0f);
			}
			Vector3 tempPos = new Vector3(tempx, 10.0f, tempz);
			
			// Restart scan with the radius-94 disc rule for each retry.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempx = Random.Range (-94.0f, 94.0f); 
					tempz = Random.Range (-94.0f, 94.0f);
					if (tempx*tempx + tempz*tempz > 8836)
					{
						tempx = Random.Range (-66.0f, 66.0f);
						tempz = Random.Range (-66.0f, 66.0f);
					}
					tempPos = new Vector3(tempx, 10.0f, tempz);
					k = -1;
				}
			}
			
			answerNo++;
			// Same bands as the question branch above; changing one set of thresholds without the
			// other mismatches the decoy ranges.
			if (Qtype > 50) {
				Min2n1x ();		
			} else if (Qtype <= 50 && Qtype > 25) {
				Add2n1x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min1n1x ();
			} else {
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		////////////////// 난이도 상
		if (makeQuestion == true && stNo == 5) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive (true);
			// Bands: 50% Add2n2, 25% Min2n1, 10% Add2n1, 10% Min1n1 (6 to 15), 5% Add1n1.
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Add2n2 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Min2n1 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Add2n1 ();
			} else if (Qtype <= 15 && Qtype > 5) {
				Min1n1 ();
			} else {
				Add1n1 ();
			}
			
			// Disc of radius 100 (100² = 10000); the ±70 redraw square reaches about 98.99 at its
			// corners.
			float x = Random.Range (-100.0f, 100.0f);
			float z = Random.Range (-100.0f, 100.0f);
			if (x*x + z*z > 10000)
			{
				 x = Random.Range (-70.0f, 70.0f);
				 z = Random.Range (-70.0f, 70.0f);
			}
			
			answerPos[answerNo] = new Vector3(x, 10.0f, z);
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			// The first two items get a 3 in 10 chance each at this stage, the third 1 in 10.
			if (magnetChance < 3) {
				
				float x1 = Random.Range (-100.0f, 100.0f);
				float z1 = Random.Range (-100.0f, 100.0f);
				if (x1*x1 + z1*z1 > 10000)
				{
					 x1 = Random.Range (-70.0f, 70.0f);
					 z1 = Random.Range (-70.0f, 70.0f);
				}
				if (Magnet.activeSelf == false) {
					Magnet.SetActive(true);
					Magnet.transform.position = new Vector3(x1, 10.0f, z1);
				}
			}
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 3) {
				
				float x2 = Random.Range (-100.0f, 100.0f);
				float z2 = Random.Range (-100.0f, 100.0f);
				if (x2*x2 + z2*z2 > 10000)
				{
					 x2 = Random.Range (-70.0f, 70.0f);
					 z2 = Random.Range (-70.0f, 70.0f);
				}
				if (Nguide.activeSelf == false) {
					Nguide.SetActive(true);
					Nguide.transform.position = new Vector3(x2, 10.0f, z2);
				}
			}
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 1) {
				
				float x3 = Random.Range (-100.0f, 100.0f);
				float z3 = Random.Range (-100.0f, 100.0f);
				if (x3*x3 + z3*z3 > 10000)
				{
					 x3 = Random.Range (-70.0f, 70.0f);
					 z3 = Random.Range (-70.0f, 70.0f);
				}
				
				if (Swatch.activeSelf == false) {
					Swatch.SetActive(true);
					Swatch.transform.position = new Vector3(x3, 10.0f, z3);
				}
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 5) {
			
			float tempx = Random.Range (-100.0f, 100.0f); 
			float tempz = Random.Range (-100.0f, 100.0f);
			if (tempx*tempx + tempz*tempz > 10000)
			{
				 tempx = Random.Range (-70.0f, 70.0f);
				 tempz = Random.Range (-70.0f, 70.0f);
			}
			Vector3 tempPos = new Vector3(tempx, 10.0f, tempz);
			
			// Restart scan with the radius-100 disc rule.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempx = Random.Range (-100.0f, 100.0f); 
					tempz = Random.Range (-100.0f, 100.0f);
					if (tempx*tempx + tempz*tempz > 10000)
					{
						tempx = Random.Range (-70.0f, 70.0f);
						tempz = Random.Range (-70.0f, 70.0f);
					}
					tempPos = new Vector3(tempx, 10.0f, tempz);
					k = -1;
				}
			}
			
			answerNo++;
			// Follows the stage 5 bands so each decoy comes from the same method family as the
			// question.
			if (Qtype > 50) {
				Add2n2x ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Min2n1x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Add2n1x ();
			} else if (Qtype <= 15 && Qtype > 5) {
				Min1n1x ();
			} else {
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
		if (makeQuestion == true && stNo == 6) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive (true);
			// Bands: 50% Min2n2, 25% Add2n2, 10% Min2n1, then 5% each for Add2n1 (11 to 15),
			// Min1n1 (6 to 10) and Add1n1 (1 to 5).
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Min2n2 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Add2n2 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min2n1 ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Add2n1 ();
			} else if (Qtype <= 10 && Qtype > 5) {
				Min1n1 ();
			} else {
				Add1n1 ();
			}
			
			// Disc of radius 115 (115² = 13225), with a fallback square of ±82; 82·√2 is about
			// 115.97.
			float x = Random.Range (-115.0f, 115.0f);
			float z = Random.Range (-115.0f, 115.0f);
			if (x*x + z*z > 13225)
			{
				 x = Random.Range (-82.0f, 82.0f);
				 z = Random.Range (-82.0f, 82.0f);
			}
			
			answerPos[answerNo] = new Vector3(x , 10.0f, z );
			QuestionPF.transform.position = answerPos[0];

			
			magnetChance = Random.Range(0, 10);
			// 2 in 10 for the first two items, 1 in 10 for the third.
			if (magnetChance < 2) {
				float x1 = Random.Range (-115.0f, 115.0f);
				float z1 = Random.Range (-115.0f, 115.0f);
				if (x1*x1 + z1*z1 > 13225)
				{
					 x1 = Random.Range (-82.0f, 82.0f);
					 z1 = Random.Range (-82.0f, 82.0f);
				}
				if (Magnet.activeSelf == false) {
					Magnet.SetActive(true);
					Magnet.transform.position = new Vector3(x1, 10.0f, z1);
				}
			}
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 2) {
				float x2 = Random.Range (-115.0f, 115.0f);
				float z2 = Random.Range (-115.0f, 115.0f);
				if (x2*x2 + z2*z2 > 13225)
				{
					 x2 = Random.Range (-82.0f, 82.0f);
					 z2 = Random.Range (-82.0f, 82.0f);
				}
				if (Nguide.activeSelf == false) {
					Nguide.SetActive(true);
					Nguide.transform.position = new Vector3(x2, 10.0f, z2);
				}
			}
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 1) {
				float x3 = Random.Range (-115.0f, 115.0f);
				float z3 = Random.Range (-115.0f, 115.0f);
				if (x3*x3 + z3*z3 > 13225)
				{
					 x3 = Random.Range (-82.0f, 82.0f);
					 z3 = Random.Range (-82.0f, 82.0f);
				}
				if (Swatch.activeSelf == false) {
					Swatch.SetActive(true);
					Swatch.transform.position = new Vector3(x3, 10.0f, z3);
				}
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 6) {
			
			float tempx = Random.Range (-115.0f, 115.0f); 
			float tempz = Random.Range (-115.0f, 115.0f);
			if (tempx*tempx + tempz*tempz > 13225)
			{
				 tempx = Random.Range (-82.0f, 82.0f);
				 tempz = Random.Range (-82.0f, 82.0f);
			}
			Vector3 tempPos = new Vector3(tempx, 10.0f, tempz);
			
			// Uses j instead of k but restarts the same way: j = -1 becomes 0 after the increment.
			for (int j = 0; j < answerNo + 1; j++) {
				if (Vector3.Distance(tempPos, answerPos[j]) < 10) {
					tempx = Random.Range (-115.0f, 115.0f); 
					tempz = Random.Range (-115.0f, 115.0f);
					if (tempx*tempx + tempz*tempz > 13225)
					{
						tempx = Random.Range (-82.0f, 82.0f);
						tempz = Random.Range (-82.0f, 82.0f);
					}
					tempPos = new Vector3(tempx, 10.0f, tempz);
					j = -1;
				}
			}
			
			answerNo++;
			// Follows the stage 6 bands.
			if (Qtype > 50) {
				Min2n2x ();		
			} else if (Qtype <= 50 && Qtype > 25) {
				Add2n2x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min2n1x ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Add2n1x ();
			} else if (Qtype <= 10 && Qtype > 5) {
				Min1n1x ();
			} else {
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
		if (makeQuestion == true && stNo == 7) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive (true);
			// Bands: 50% Add3n2, 25% Min2n2, 10% Add2n2, 5% Min2n1, 5% Add2n1, 3% Min1n1 (3 to 5),
			// 2% Add1n1 (1 to 2).
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Add3n2 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Min2n2 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Add2n2 ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Min2n1 ();
			} else if (Qtype <= 10 && Qtype > 5) {
				Add2n1 ();
			} else if (Qtype <= 5 && Qtype > 2) {
				Min1n1 ();
			} else {
				Add1n1 ();
			}
		
			// Stage 7 places boxes in a plain square of ±93 with no disc test.
			answerPos[answerNo] = new Vector3(Random.Range(-93.0f, 93.0f), 10.0f, Random.Range(-93.0f, 93.0f));
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			if (magnetChance < 3 && Magnet.activeSelf == false) {
				Magnet.SetActive(true);
				Magnet.transform.position = new Vector3(Random.Range(-93.0f, 93.0f), 10.0f, Random.Range(-93.0f, 93.0f));
			}
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 3 && Nguide.activeSelf == false) {
				Nguide.SetActive(true);
				Nguide.transform.position = new Vector3(Random.Range(-93.0f, 93.0f), 10.0f, Random.Range(-93.0f, 93.0f));
			}
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 1 && Swatch.activeSelf == false) {
				Swatch.SetActive(true);
				Swatch.transform.position = new Vector3(Random.Range(-93.0f, 93.0f), 10.0f, Random.Range(-93.0f, 93.0f));
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 7) {
			
			Vector3 tempPos = new Vector3(Random.Range(-93.0f, 93.0f), 10.0f, Random.Range (-93.0f, 93.0f));
			
			// Retries stay in the same square; the restart scan is the same as stage 1.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempPos = new Vector3(Random.Range(-93.0f, 93.0f), 10.0f, Random.Range (-93.0f, 93.0f));
					k = -1;
				}
			}
			
			answerNo++;
			// Follows the stage 7 bands.
			if (Qtype > 50) {
				Add3n2x ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Min2n2x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Add2n2x ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Min2n1x ();
			} else if (Qtype <= 10 && Qtype > 5) {
				Add2n1x ();
			} else if (Qtype <= 5 && Qtype > 2) {
				Min1n1x ();
			} else {
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
		if (makeQuestion == true && stNo == 8) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive (true);
			// Bands: 50% Min3n2, 25% Add3n2, 10% Min2n2, 5% Add2n2, 4% Min2n1 (7 to 10), 3% Add2n1
			// (4 to 6), 2% Min1n1 (2 to 3), 1% Add1n1 (1).
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Min3n2 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Add3n2 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min2n2 ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Add2n2 ();
			} else if (Qtype <= 10 && Qtype > 6) {
				Min2n1 ();
			} else if (Qtype <= 6 && Qtype > 3) {
				Add2n1 ();
			} else if (Qtype <= 3 && Qtype > 1) {
				Min1n1 ();
			} else {
				Add1n1 ();
			}
			
			// The x range is uneven, from -111 to 120, while z spans ±124; every box and item in
			// stage 8 uses these same bounds.
			answerPos[answerNo] = new Vector3(Random.Range(-111.0f, 120.0f), 10.0f, Random.Range(-124.0f, 124.0f));
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			if (magnetChance < 2 && Magnet.activeSelf == false) {
				Magnet.SetActive(true);
				Magnet.transform.position = new Vector3(Random.Range(-111.0f, 120.0f), 10.0f, Random.Range(-124.0f, 124.0f));
			}
			nGuideChance = Random.Range(0, 10);
			// The second item has a 4 in 10 chance here, the magnet 2 in 10.
			if (nGuideChance < 4 && Nguide.activeSelf == false) {
				Nguide.SetActive(true);
				Nguide.transform.position = new Vector3(Random.Range(-111.0f, 120.0f), 10.0f, Random.Range(-124.0f, 124.0f));
			}
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 1 && Swatch.activeSelf == false) {
				Swatch.SetActive(true);
				Swatch.transform.position = new Vector3(Random.Range(-111.0f, 120.0f), 10.0f, Random.Range(-124.0f, 124.0f));
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 8) {
			
			Vector3 tempPos = new Vector3(Random.Range(-111.0f, 120.0f), 10.0f, Random.Range (-124.0f, 124.0f));
			
			// Restart scan within the stage 8 rectangle.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempPos = new Vector3(Random.Range(-111.0f, 120.0f), 10.0f, Random.Range (-124.0f, 124.0f));
					k = -1;
				}
			}
			
			answerNo++;
			// Follows the stage 8 bands.
			if (Qtype > 50) {
				Min3n2x ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Add3n2x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min2n2x ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Add2n2x ();
			} else if (Qtype <= 10 && Qtype > 6) {
				Min2n1x ();
			} else if (Qtype <= 6 && Qtype > 3) {
				Add2n1x ();
			} else if (Qtype <= 3 && Qtype > 1) {
				Min1n1x ();
			} else {
				Add1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		/////////////////////////////////// stNo 9
		if (makeQuestion == true && stNo == 9) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive (true);
			// Same band widths as stage 8, shifted one kind harder: 50% Add3n3 down to Min1n1 at
			// Qtype 1. Add1n1 does not occur.
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Add3n3 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Min3n2 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Add3n2 ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Min2n2 ();
			} else if (Qtype <= 10 && Qtype > 6) {
				Add2n2 ();
			} else if (Qtype <= 6 && Qtype > 3) {
				Min2n1 ();
			} else if (Qtype <= 3 && Qtype > 1) {
				Add2n1 ();
			} else {
				Min1n1 ();
			}
			// Disc of radius 65 (65² = 4225); the ±45 redraw square reaches about 63.6 at its
			// corners.
			float x = Random.Range (-65.0f, 65.0f);
			float z = Random.Range (-65.0f, 65.0f);
			if (x*x + z*z > 4225)
			{
				 x = Random.Range (-45.0f, 45.0f);
				 z = Random.Range (-45.0f, 45.0f);
			}
			answerPos[answerNo] = new Vector3(x, 10.0f, z);
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			// 3 in 10 for the first two items, 1 in 10 for the third.
			if (magnetChance < 3) {
				float x1 = Random.Range (-65.0f, 65.0f);
				float z1 = Random.Range (-65.0f, 65.0f);
				if (x1*x1 + z1*z1 > 4225)
				{
					 x1 = Random.Range (-45.0f, 45.0f);
					 z1 = Random.Range (-45.0f, 45.0f);
				}
				if (Magnet.activeSelf == false) {
					Magnet.SetActive(true);
					Magnet.transform.position = new Vector3(x1, 10.0f, z1);
				}
			}
			
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 3) {
				float x2 = Random.Range (-65.0f, 65.0f);
				float z2 = Random.Range (-65.0f, 65.0f);
				if (x2*x2 + z2*z2 > 4225)
				{
					 x2 = Random.Range (-45.0f, 45.0f);
					 z2 = Random.Range (-45.0f, 45.0f);
				}
				if (Nguide.activeSelf == false) {
					Nguide.SetActive(true);
					Nguide.transform.position = new Vector3(x2, 10.0f, z2);
				}
			}
			
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 1) {
				float x3 = Random.Range (-65.0f, 65.0f);
				float z3 = Random.Range (-65.0f, 65.0f);
				if (x3*x3 + z3*z3 > 4225)
				{
					 x3 = Random.Range (-45.0f, 45.0f);
					 z3 = Random.Range (-45.0f, 45.0f);
				}
				if (Swatch.activeSelf == false) {
					Swatch.SetActive(true);
					Swatch.transform.position = new Vector3(x3, 10.0f, z3);
				}
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 9) {
			
			float tempx = Random.Range (-65.0f, 65.0f);
			float tempz = Random.Range (-65.0f, 65.0f);
			if (tempx*tempx + tempz*tempz > 4225)
			{
				 tempx = Random.Range (-45.0f, 45.0f);
				 tempz = Random.Range (-45.0f, 45.0f);
			}
			Vector3 tempPos = new Vector3(tempx, 10.0f, tempz);
			
			// Restart scan with the radius-65 disc rule.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempx = Random.Range (-65.0f, 65.0f);
					tempz = Random.Range (-65.0f, 65.0f);
					if (tempx*tempx + tempz*tempz > 4225)
					{
						 tempx = Random.Range (-45.0f, 45.0f);
						 tempz = Random.Range (-45.0f, 45.0f);
					}
					tempPos = new Vector3(tempx, 10.0f, tempz);
					k = -1;
				}
			}
			
			answerNo++;
			// Follows the stage 9 bands.
			if (Qtype > 50) {
				Add3n3x ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Min3n2x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Add3n2x ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Min2n2x ();
			} else if (Qtype <= 10 && Qtype > 6) {
				Add2n2x ();
			} else if (Qtype <= 6 && Qtype > 3) {
				Min2n1x ();
			} else if (Qtype <= 3 && Qtype > 1) {
				Add2n1x ();
			} else {
				Min1n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
		if (makeQuestion == true && stNo == 10) {
			
			answerPos = new Vector3[12];
			answerNo = 0;
			
			QuestionPF.SetActive (true);
			// Hardest mix: 50% Min3n3, 25% Add3n3, then the same narrowing bands down to Add2n1 at
			// Qtype 1. No single-digit question appears.
			Qtype = Random.Range (1, 101);
			if (Qtype > 50) {
				Min3n3 ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Add3n3 ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min3n2 ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Add3n2 ();
			} else if (Qtype <= 10 && Qtype > 6) {
				Min2n2 ();
			} else if (Qtype <= 6 && Qtype > 3) {
				Add2n2 ();
			} else if (Qtype <= 3 && Qtype > 1) {
				Min2n1 ();
			} else {
				Add2n1 ();
			}
			
			// Disc of radius 85 (85² = 7225); the ±58 redraw square reaches about 82.0 at its
			// corners.
			float x = Random.Range (-85.0f, 85.0f);
			float z = Random.Range (-85.0f, 85.0f);
			if (x*x + z*z > 7225)
			{
				 x = Random.Range (-58.0f, 58.0f);
				 z = Random.Range (-58.0f, 58.0f);
			}
			answerPos[answerNo] = new Vector3(x, 10.0f, z);
			QuestionPF.transform.position = answerPos[0];
			
			magnetChance = Random.Range(0, 10);
			// 3 in 10 for the first two items, 1 in 10 for the third.
			if (magnetChance < 3) {
				float x1 = Random.Range (-85.0f, 85.0f);
				float z1 = Random.Range (-85.0f, 85.0f);
				if (x1*x1 + z1*z1 > 7225)
				{
					 x1 = Random.Range (-58.0f, 58.0f);
					 z1 = Random.Range (-58.0f, 58.0f);
				}
				if (Magnet.activeSelf == false) {
					Magnet.SetActive(true);
					Magnet.transform.position = new Vector3(x1, 10.0f, z1);
				}
			}
			
			nGuideChance = Random.Range(0, 10);
			if (nGuideChance < 3) {
				float x2 = Random.Range (-85.0f, 85.0f);
				float z2 = Random.Range (-85.0f, 85.0f);
				if (x2*x2 + z2*z2 > 7225)
				{
					 x2 = Random.Range (-58.0f, 58.0f);
					 z2 = Random.Range (-58.0f, 58.0f);
				}
				if (Nguide.activeSelf == false) {
					Nguide.SetActive(true);
					Nguide.transform.position = new Vector3(x2, 10.0f, z2);
				}
			}
			
			sWatchChance = Random.Range(0, 10);
			if (sWatchChance < 1) {
				float x3 = Random.Range (-85.0f, 85.0f);
				float z3 = Random.Range (-85.0f, 85.0f);
				if (x3*x3 + z3*z3 > 7225)
				{
					 x3 = Random.Range (-58.0f, 58.0f);
					 z3 = Random.Range (-58.0f, 58.0f);
				}
				if (Swatch.activeSelf == false) {
					Swatch.SetActive(true);
					Swatch.transform.position = new Vector3(x3, 10.0f, z3);
				}
			}
			
			makeQuestion = false;
		}
			
		if (answerSw == true && answerNo < 11 && stNo == 10) {
			
			float tempx = Random.Range (-85.0f, 85.0f);
			float tempz = Random.Range (-85.0f, 85.0f);
			if (tempx*tempx + tempz*tempz > 7225)
			{
				 tempx = Random.Range (-58.0f, 58.0f);
				 tempz = Random.Range (-58.0f, 58.0f);
			}
			Vector3 tempPos = new Vector3(tempx, 10.0f, tempz);
			
			// Restart scan with the radius-85 disc rule.
			for (int k = 0; k < answerNo + 1; k++) {
				if (Vector3.Distance(tempPos, answerPos[k]) < 10) {
					tempx = Random.Range (-85.0f, 85.0f);
					tempz = Random.Range (-85.0f, 85.0f);
					if (tempx*tempx + tempz*tempz > 7225)
					{
						 tempx = Random.Range (-58.0f, 58.0f);
						 tempz = Random.Range (-58.0f, 58.0f);
					}
					tempPos = new Vector3(tempx, 10.0f, tempz);
					k = -1;
				}
			}
			
			answerNo++;
			// Follows the stage 10 bands.
			if (Qtype > 50) {
				Min3n3x ();
			} else if (Qtype <= 50 && Qtype > 25) {
				Add3n3x ();
			} else if (Qtype <= 25 && Qtype > 15) {
				Min3n2x ();
			} else if (Qtype <= 15 && Qtype > 10) {
				Add3n2x ();
			} else if (Qtype <= 10 && Qtype > 6) {
				Min2n2x ();
			} else if (Qtype <= 6 && Qtype > 3) {
				Add2n2x ();
			} else if (Qtype <= 3 && Qtype > 1) {
				Min2n1x ();
			} else {
				Add2n1x ();
			}
			answerPos[answerNo] = tempPos;
			QuestionPFX[answerNo - 1].SetActive(true);
			QuestionPFX[answerNo - 1].transform.position = tempPos;
		}
		
	}
	
	/// <summary>
	/// Both operands are 1 to 9 (max excluded), so the sum is 2 to 18; for example, 4 and 7 show
	/// "4+7=?" and write 11 on the correct box.
	/// </summary>
	void Add1n1 () {
		Qpoint = 10;
		questionNoA = Random.Range (1, 10);
		questionNoB = Random.Range (1, 10);
		
		GetComponent<GUIText>().text = questionNoA + "+" + questionNoB + "=?";
		result = questionNoA + questionNoB;
		// Finds the child by name; if QuestionPF has no child called resultText, Find returns null
		// and GetComponent throws.
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Add1n1x () {
		// Draws 2 to 18, the full range of sums. A draw equal to result is bumped by one: result
		// 18 with a draw of 18 shows 19.
		int resultX = Random.Range (2, 19);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	/// <summary>
	/// B is drawn from 1 to A inclusive, so the difference is 0 to 8 and never negative; A 5 and B
	/// 5 give 0.
	/// </summary>
	void Min1n1 () {
		Qpoint = 20;
		questionNoA = Random.Range (1, 10);
		questionNoB = Random.Range (1, questionNoA + 1);
		
		GetComponent<GUIText>().text = questionNoA + "-" + questionNoB + "=?";
		result = questionNoA - questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Min1n1x () {
		// 0 to 8 matches every possible difference; a match is bumped, so result 8 can show 9.
		int resultX = Random.Range (0, 9);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void Add2n1 () {
		Qpoint = 30;
		// A is 10 to 99 and B 1 to 9, so the sum runs 11 to 108.
		questionNoA = Random.Range (10, 100);
		questionNoB = Random.Range (1, 10);
		
		GetComponent<GUIText>().text = questionNoA + "+" + questionNoB + "=?";
		result = questionNoA + questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Add2n1x () {
		// Range 11 to 108 covers every Add2n1 sum. The prints log the pair only when a bump
		// happens.
		int resultX = Random.Range (11, 109);
		if (resultX == result) {
			resultX += 1;
			print ("result" + result);
			print ("resultX" + resultX);
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void Min2n1 () {
		Qpoint = 40;
		// A 10 to 99 minus B 1 to 9 gives 1 (10 − 9) to 98 (99 − 1).
		questionNoA = Random.Range (10, 100);
		questionNoB = Random.Range (1, 10);
		
		GetComponent<GUIText>().text = questionNoA + "-" + questionNoB + "=?";
		result = questionNoA - questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Min2n1x () {
		// Draws 1 to 98, the same span as Min2n1 results.
		int resultX = Random.Range (1, 99);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void Add2n2 () {
		Qpoint = 50;
		// Two two-digit operands give sums from 20 to 198.
		questionNoA = Random.Range (10, 100);
		questionNoB = Random.Range (10, 100);
		
		GetComponent<GUIText>().text = questionNoA + "+" + questionNoB + "=?";
		result = questionNoA + questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Add2n2x () {
		// Draws 20 to 198, matching Add2n2 sums.
		int resultX = Random.Range (20, 199);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}

	void Min2n2 () {
		Qpoint = 60;
		questionNoA = Random.Range (10, 100);
		// B runs from 10 to A inclusive, so the result is 0 to 89; A 10 forces B 10 and a result
		// of 0.
		questionNoB = Random.Range (10, questionNoA + 1);
		
		GetComponent<GUIText>().text = questionNoA + "-" + questionNoB + "=?";
		result = questionNoA - questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Min2n2x () {
		// 0 to 89 matches every Min2n2 result.
		int resultX = Random.Range (0, 90);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}

	void Add3n2 () {
		Qpoint = 70;
		// A 100 to 999 plus B 10 to 99 gives 110 to 1098.
		questionNoA = Random.Range (100, 1000);
		questionNoB = Random.Range (10, 100);
		
		GetComponent<GUIText>().text = questionNoA + "+" + questionNoB + "=?";
		result = questionNoA + questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Add3n2x () {
		// Draws 110 to 1098, the Add3n2 sum range.
		int resultX = Random.Range (110, 1099);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void Min3n2 () {
		Qpoint = 80;
		// A 100 to 999 minus B 10 to 99 gives 1 (100 − 99) to 989 (999 − 10).
		questionNoA = Random.Range (100, 1000);
		questionNoB = Random.Range (10, 100);
		
		GetComponent<GUIText>().text = questionNoA + "-" + questionNoB + "=?";
		result = questionNoA - questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Min3n2x () {
		// Draws 1 to 989 to match Min3n2 results.
		int resultX = Random.Range (1, 990);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void Add3n3 () {
		Qpoint = 90;
		// Two three-digit operands give sums from 200 to 1998.
		questionNoA = Random.Range (100, 1000);
		questionNoB = Random.Range (100, 1000);
		
		GetComponent<GUIText>().text = questionNoA + "+" + questionNoB + "=?";
		result = questionNoA + questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Add3n3x () {
		// Draws 200 to 1998 to match Add3n3 sums.
		int resultX = Random.Range (200, 1999);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void Min3n3 () {
		Qpoint = 100;
		questionNoA = Random.Range (100, 1000);
		// B runs from 100 to A inclusive, so the result stays 0 to 899 and never goes negative.
		questionNoB = Random.Range (100, questionNoA + 1);
		
		GetComponent<GUIText>().text = questionNoA + "-" + questionNoB + "=?";
		result = questionNoA - questionNoB;
		TextMesh resultText = QuestionPF.transform.Find("resultText").GetComponent<TextMesh>();
		resultText.text = result.ToString();
	}
	
	void Min3n3x () {
		// 0 to 899 covers every Min3n3 result.
		int resultX = Random.Range (0, 900);
		if (resultX == result) {
			resultX += 1;
		}
		
		TextMesh resultXText = QuestionPFX[answerNo - 1].transform.Find("resultXText").GetComponent<TextMesh>();
		resultXText.text = resultX.ToString();
	}
	
	void CallBackWin () {
		
          // Reached through Invoke from Update. Each call creates a new window instance at a fixed
          // point, and this class never removes it.
          Instantiate (backWin, new Vector3(0.5f, 0.58f, 10), Quaternion.identity);
	}
}
