/*
 * Reaches a stage the way a user does and checks play inside it. StageTest unlocks the stage,
 * picks the car, taps its lobby button and offers lookups for the question, the answer boxes, the
 * car and the score. StageTests then drive the car onto boxes and items and check scoring, combos,
 * the clock, items, damage, drifts and guides. The lookups search the scene on every use, so they
 * follow boxes that are moved, replaced or deactivated.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A stage reached the way a user reaches it: title, lobby, the stage's button.</summary>
public abstract class StageTest : PlayerTest
{
	/// <summary>
	/// Column x positions of the stage buttons; stages 1–5 use the row at 0.53 and stages 6–10 the
	/// row at 0.225, so stage 7 is tapped at (0.338, 0.225).
	/// </summary>
	static readonly float[] X = { 0.176f, 0.338f, 0.5f, 0.661f, 0.824f };

	protected void ToStage(int stage, int car = 1)
	{
		// A score of 500 on the stage before opens the target stage; stage 1 needs none.
		if (stage > 1) PlayerPrefs.SetInt("Score" + (stage - 1), 500);
		PlayerPrefs.SetInt("playerCarNo", car);
		// The invariant culture keeps a dot as the decimal mark in the command.
		Run("tap 0.5 0.5", "wait 0.6", string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", X[(stage - 1) % 5], stage <= 5 ? 0.53f : 0.225f));
		Assert.Equal(string.Format("st{0:00}", stage), Engine.SceneName);
		Run("wait 0.3");
	}

	protected static guiText Quiz { get { return GameObject.Find("QuestionText").GetComponent<guiText>(); } }
	protected static GameObject Right { get { return GameObject.FindWithTag("answerO"); } }
	/// <summary>
	/// Only active wrong boxes count, since a hit box is deactivated.
	/// </summary>
	protected static GameObject[] Wrong { get { return Engine.SceneObjects.Where(g => g.name == "questionXBox(Clone)" && g.activeSelf).ToArray(); } }
	protected static carControl Car { get { return GameObject.FindWithTag("Player").GetComponent<carControl>(); } }
	protected static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }
	protected static int Score { get { return GameObject.Find("ScoreText").GetComponent<score>().scoreText; } }

	protected void Drive(Vector3 p)
	{
		Run(string.Format(CultureInfo.InvariantCulture, "drive {0} {1} {2}", p.x, p.y, p.z));
	}

	/// <summary>Answers right until the named item is in the field.</summary>
	protected GameObject AnswerUntil(string item)
	{
		for (int i = 0; i < 200; i++)
		{
			GameObject g = GameObject.Find(item);
			if (g != null) return g;
			Drive(Right.transform.position);
			Run("wait 0.3");
		}
		return null;
	}
}

/// <summary>J10..J16 and the stage parts of J21, through the player's stage scenes.</summary>
public class StageTests : StageTest
{
	[Fact]
	public void J10_Stage1AsksOneDigitSumsWithElevenWrongBoxesApart()
	{
		ToStage(1);
		// A question such as "3+4=?" trims to "3+4" and splits into 3 and 4, so the right box must
		// read 7.
		string[] ab = Text("QuestionText").TrimEnd('=', '?').Split('+');
		int a = int.Parse(ab[0]), b = int.Parse(ab[1]);
		Assert.InRange(a, 1, 9);
		Assert.InRange(b, 1, 9);
		Assert.Equal((a + b).ToString(), Right.transform.Find("resultText").GetComponent<TextMesh>().text);
		GameObject[] wrong = Wrong;
		// There are eleven wrong boxes, none showing the sum, and all twelve boxes lie at least 10
		// units apart.
		Assert.Equal(11, wrong.Length);
		Assert.DoesNotContain(wrong, w => w.transform.Find("resultXText").GetComponent<TextMesh>().text == (a + b).ToString());
		var all = wrong.Select(w => w.transform.position).Concat(new[] { Right.transform.position }).ToList();
		for (int i = 0; i < all.Count; i++)
			for (int j = i + 1; j < all.Count; j++)
				Assert.True(Vector3.Distance(all[i], all[j]) >= 10);
	}

	[Fact]
	public void J10_Stage10AsksThreeDigitSums()
	{
		ToStage(10);
		string q = Text("QuestionText");
		// Splitting on either sign gives both operands; the '+' check picks sum or difference.
		string[] ab = q.TrimEnd('=', '?').Split('+', '-');
		Assert.True(int.Parse(ab[0]) >= 100);
		int result = q.Contains("+") ? int.Parse(ab[0]) + int.Parse(ab[1]) : int.Parse(ab[0]) - int.Parse(ab[1]);
		Assert.Equal(result.ToString(), Right.transform.Find("resultText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void J11_TheChosenCarAcceleratesBrakesReversesAndSteers()
	{
		ToStage(1, 5);
		Assert.Equal("car05(Clone)", Car.name);
		// As in the settings test, hold takes a duration then screen points; the car here gets 60
		// torque on both back wheels and equal right steer on the front ones.
		Run("hold 0.5 0.9 0.2 0.25 0.2");
		Assert.Equal(60f, Car.wheelBL.motorTorque);
		Assert.Equal(60f, Car.wheelBR.motorTorque);
		Assert.True(Car.wheelFL.steerAngle > 0 && Car.wheelFR.steerAngle == Car.wheelFL.steerAngle);
		Run("wait 1", "hold 0.5 0.1 0.2");
		Assert.True(Car.wheelFL.steerAngle < 0);
		// The point at (0.75, 0.2) reverses with -60, and the torque returns to 0 once the hold
		// ends.
		Run("hold 0.2 0.75 0.2");
		Assert.Equal(-60f, Car.wheelBL.motorTorque);
		Run("wait 0.1");
		Assert.Equal(0f, Car.wheelBL.motorTorque);
	}

	[Fact]
	public void J11_TiltSteersWhenTiltIsOn()
	{
		// With tilt saved as on, a 0.5 tilt steers 20 degrees and -0.5 steers -20; a touch still
		// steers while tilting.
		PlayerPrefs.SetInt("tilt", 1);
		ToStage(1);
		Run("tilt 0.5", "wait 0.5");
		Assert.Equal(20f, Car.wheelFL.steerAngle);
		Run("hold 0.3 0.1 0.2");
		Assert.True(Car.wheelFL.steerAngle > 0);
		Run("tilt -0.5", "wait 1");
		Assert.Equal(-20f, Car.wheelFL.steerAngle);
	}

	[Fact]
	public void J12_RightAnswerScoresComboAndAsksAgainWrongAnswerExplodes()
	{
		ToStage(1);
		Vector3 box = Right.transform.position;
		int points = Quiz.Qpoint;
		Drive(box);
		// A right answer scores combo × 5 plus the question's points: the first one gives 1 × 5 +
		// points.
		Assert.Equal(1 * 5 + points, Score);
		Assert.Equal(1, GameObject.Find("TimeText").GetComponent<timeScript>().ComboNum);
		Run("wait 0.1");
		Assert.NotEqual(box, Right.transform.position);
		GameObject wrong = Wrong[0];
		Drive(wrong.transform.position);
		Run("wait 0.1");
		// The wrong box drops the score to 0, is deactivated, and the explosion plays once at its
		// position.
		Assert.Equal(0, Score);
		Assert.False(wrong.activeSelf);
		Assert.Equal(1, GameObject.Find("explosion(Clone)").transform.Find("Flame").GetComponent<ParticleSystem>().plays);
		Assert.Equal(wrong.transform.position, GameObject.Find("explosion(Clone)").transform.position);
		Run("wait 2");
		points = Quiz.Qpoint;
		Drive(Right.transform.position);
		// The combo survives the wrong box, so the next right answer shows 2 × 5 + points.
		Assert.Equal((2 * 5 + points).ToString(), GameObject.Find("getPointO(Clone)").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void J12_WrongAnswerTakes30OffAScoreOf30OrMore()
	{
		ToStage(1);
		GameObject.Find("ScoreText").GetComponent<score>().scoreText = 75;
		Drive(Wrong[0].transform.position);
		// A score of 75 loses 30 on a wrong box, leaving 45.
		Assert.Equal(45, Score);
	}

	[Fact]
	public void J13_ClockAndComboCountDownAndTheStopwatchAddsTheCarsSeconds()
	{
		ToStage(5);
		// The clock starts at 120 and drops one per second, reading 110 after 10 s.
		Assert.Equal("120", Text("TimeText"));
		Run("wait 10");
		Assert.Equal("110", Text("TimeText"));
		Drive(Right.transform.position);
		Run("wait 1");
		Assert.Equal("14", Text("ComboTime"));
		Assert.Equal("1", Text("ComboNum"));
		GameObject watch = AnswerUntil("stopwatch(Clone)");
		// After 15.5 s more the combo timer text is empty; the stopwatch then adds 10 s to the
		// clock and is deactivated.
		Run("wait 15.5");
		Assert.Equal("", Text("ComboTime"));
		int left = int.Parse(Text("TimeText"));
		Drive(watch.transform.position);
		Run("wait 0.1");
		Assert.Equal(left + 10, int.Parse(Text("TimeText")));
		Assert.False(watch.activeSelf);
	}

	[Fact]
	public void J14_MagnetPullsAnswersWithItsPlateAndCountdownUntilItsTime()
	{
		ToStage(5);
		Drive(AnswerUntil("magnet(Clone)").transform.position);
		Assert.True(Quiz.magnetOn);
		Assert.NotNull(GameObject.Find("magnetPlate(Clone)"));
		Run("wait 1");
		Assert.Equal("19", GameObject.Find("mTime(Clone)").GetComponent<GUIText>().text);
		int before = Score;
		// While the magnet is on, a drive ending 8 units from the right box still scores; after 20
		// s more it no longer does, and the plate and countdown are gone.
		Drive(Right.transform.position + new Vector3(8, 0, 0));
		Run("wait 0.5");
		Assert.True(Score > before);
		Run("wait 20");
		Assert.False(Quiz.magnetOn);
		Assert.Null(GameObject.Find("magnetPlate(Clone)"));
		Assert.Null(GameObject.Find("mTime(Clone)"));
		before = Score;
		Drive(Right.transform.position + new Vector3(8, 0, 0));
		Run("wait 0.5");
		Assert.Equal(before, Score);
	}

	[Fact]
	public void J14_TrackerShowsItsArrowAndCountdownUntilItsTime()
	{
		ToStage(5);
		Drive(AnswerUntil("tracker(Clone)").transform.position);
		Run("wait 1");
		Assert.Equal("19", GameObject.Find("rTime(Clone)").GetComponent<GUIText>().text);
		GameObject plate = GameObject.Find("TkPlate(Clone)");
		// The tracker plate rides 2 units above the car.
		Assert.Equal(Car.transform.position + new Vector3(0, 2, 0), plate.transform.position);
		Run("wait 20");
		Assert.Null(GameObject.Find("TkPlate(Clone)"));
		Assert.Null(GameObject.Find("rTime(Clone)"));
	}

	[Fact]
	public void J15_HitsCostStrengthBarShowsItSmokeWhenWornAndNoStrengthLeftEndsTheGame()
	{
		PlayerPrefs.SetInt("car1strength", 62);
		ToStage(1);
		Drive(Wrong[0].transform.position);
		// The first hit leaves 31 and saves it at once; the bar reads 31 and fills 0.31, and smoke
		// starts.
		Assert.Equal(31, Car.nowStrength);
		Assert.Equal(31, PlayerPrefs.GetInt("car1strength"));
		Run("wait 0.1");
		var screen = Show();
		Assert.Contains("text stPer: 31", screen);
		Assert.Contains("image stF: fill 0.31", screen);
		Assert.True(GameObject.Find("stSmoke").GetComponent<ParticleSystem>().emitting);
		Drive(Wrong[1].transform.position);
		Run("wait 0.1");
		// The second hit removes the car, ends the game and saves 1 as the strength.
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.NotNull(GameObject.Find("gameOver(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("car1strength"));
	}

	[Fact]
	public void J16_BrakingAsTheRightBoxEntersTheDriftTriggerAdds100()
	{
		ToStage(1);
		Vector3 box = Right.transform.position;
		// The car starts 20 units along +x from the box and moves toward it at 10 units a second.
		Drive(box + new Vector3(20, 0, 0));
		GameObject car = GameObject.FindWithTag("Player");
		car.GetComponent<Rigidbody>().velocity = new Vector3(-10, 0, 0);
		Engine.Step();
		Run("hold 0.05 0.75 0.2");
		// The brake is held, then the car is set 6 units from the box so the box enters the drift
		// trigger; this adds 100 and spawns the drift text.
		car.transform.position = box + new Vector3(6, 0, 0);
		Engine.Step();
		Assert.Equal(100, Score);
		Assert.NotNull(GameObject.Find("driftText(Clone)"));
	}

	[Fact]
	public void J21_GuidesPointAtTheAnswerAndTheWalkieTalkieTurnsTheGuideOn()
	{
		ToStage(1);
		Vector3 answer = Right.transform.position;
		// The guide parts are attached by hand, and camCenter is moved 100 units away from the
		// answer on the -x side.
		guideN2 marker = new GameObject("guideN2").AddComponent<Renderer>().gameObject.AddComponent<guideN2>();
		GameObject.FindWithTag("camCenter").transform.position = answer + new Vector3(-100, 0, 0);
		GUIText pointer = new GameObject("pointer").AddComponent<GUIText>();
		pointer.gameObject.AddComponent<guideNscript>();
		GameObject walkie = new GameObject("walkie");
		walkie.transform.position = new Vector3(-60, 0, -60);
		walkie.AddComponent<Collider>().radius = 2;
		wakitalky w = walkie.AddComponent<wakitalky>();
		w.correctSound = Engine.Prefab("sound");
		w.rTime = GameObject.Find("QuestionText").GetComponent<guiText>().rTime;
		Run("wait 0.1");
		Vector3 car = Car.transform.position;
		Vector3 flat = new Vector3(answer.x - car.x, 0, answer.z - car.z);
		// The marker sits 12% of the way toward the answer in the flat plane: with the car at the
		// origin and the answer at (30, 0, 40), the distance is 50, so the marker goes to (3.6, 0,
		// 4.8).
		Assert.Equal(car + flat.normalized * Vector3.Distance(answer, car) * 0.12f, marker.transform.position);
		Assert.False(marker.GetComponent<Renderer>().enabled);
		Assert.Equal(new Vector3(0.98f, 0.5f, 3f), pointer.transform.position);
		Assert.True(pointer.enabled);
		// Driving onto the walkie at (-60, 0, -60) turns the guide on and deactivates it; after 1
		// s the marker shows and its countdown reads 19.
		Drive(new Vector3(-60, 0, -60));
		Assert.True(Quiz.nGuideOn);
		Assert.False(walkie.activeSelf);
		Run("wait 1");
		Assert.True(marker.GetComponent<Renderer>().enabled);
		Assert.Equal("19", GameObject.Find("rTime(Clone)").GetComponent<GUIText>().text);
	}
}
