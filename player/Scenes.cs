using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>The engine's part of the scenes: each holds the objects, names, tags, prefabs and wiring
/// that its scripts look up. Positions of screen parts are viewport coordinates.</summary>
public static class Scenes
{
	public static readonly string[] Stages = { "st01", "st02", "st03", "st04", "st05", "st06", "st07", "st08", "st09", "st10" };

	public static void Register()
	{
		Engine.RegisterScene("title", Title);
		Engine.RegisterScene("lobby", Lobby);
		Engine.RegisterScene("garage", Garage);
		Engine.RegisterScene("setting", Setting);
		Engine.RegisterScene("tips", Tips);
		// Each name becomes its own scene, but all ten share the one Stage builder, so their
		// objects and wiring are the same.
		foreach (string stage in Stages) Engine.RegisterScene(stage, Stage);
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are always relative to the parent.
	/// With no parent they are the object's own place.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static T Add<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }

	/// <summary>
	/// Width and height go into localScale, in the same viewport units as x and y.
	/// </summary>
	static GUITexture Button(string name, float x, float y, float width, float height, GameObject parent = null)
	{
		GUITexture t = Add<GUITexture>(Obj(name, x, y, 0, parent));
		t.transform.localScale = new Vector3(width, height, 1);
		return t;
	}

	static GUIText Text(string name, float x, float y, GameObject parent = null, string text = "")
	{
		GUIText t = Add<GUIText>(Obj(name, x, y, 0, parent));
		t.text = text;
		return t;
	}

	/// <summary>
	/// Makes an object with only its name set, for scripts that take it by reference.
	/// </summary>
	static T Named<T>(string name) where T : Object, new() { T o = new T(); o.name = name; return o; }

	static void Title()
	{
		GameObject title = Obj("title");
		startBttScript s = Add<startBttScript>(title);
		Add<AudioSource>(title);
		s.click = Named<AudioClip>("click");
		s.tCar = Add<RawImage>(Obj("tCar", 0.2f, 0.4f));
		s.tDust = Add<RawImage>(Obj("tDust", 0.2f, 0.35f));
		s.tBg = Add<RawImage>(Obj("tBg", 0.5f, 0.5f));
		// Unity's UI gets no pointer events without an EventSystem in the scene.
		Add<EventSystem>(Obj("EventSystem"));
	}

	static GameObject BackWin()
	{
		GameObject win = Engine.Prefab("backWin");
		sceneExit exit = Add<sceneExit>(win);
		Add<GUITexture>(win).transform.localScale = new Vector3(0.5f, 0.4f, 1);
		// Sits 0.1 below the window's centre. Its click calls ExitBtt on this window's own
		// sceneExit.
		Add<Button>(Obj("exit", 0, -0.1f, 0, win)).onClick.AddListener(exit.ExitBtt);
		return win;
	}

	static GameObject StSmoke()
	{
		GameObject smoke = Obj("stSmoke");
		Add<ParticleSystem>(smoke);
		Add<stSmokeScript>(smoke);
		return smoke;
	}

	/// <summary>
	/// This instance is never put on an object; it exists only so Table can read the per-car arrays
	/// that garageScript holds.
	/// </summary>
	static readonly garageScript tables = new garageScript();

	static int[] Table(string name)
	{
		// Reads a non-public instance field by name. A renamed field makes GetField give null and
		// GetValue throw, and a field that is not int[] fails the cast.
		return (int[])typeof(garageScript).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tables);
	}

	/// <summary>Car 1..16: its values from garageScript's tables for that car.</summary>
	static GameObject Car(int no)
	{
		// Car 7 loads prefab car07, and car 16 loads car16.
		GameObject car = Engine.Prefab("car" + no.ToString("00"));
		car.tag = "Player";
		Add<Rigidbody>(car).mass = 1500;
		Add<AudioSource>(car);
		Add<Collider>(car).radius = 2;
		carControl cc = Add<carControl>(car);
		// no counts from 1, so car 1 reads entry 0 of each table.
		cc.topSpeed = Table("speed")[no - 1];
		cc.maxTorque = Table("torque")[no - 1];
		cc.MagnetTime = Table("magnet")[no - 1];
		cc.NguideTime = Table("radar")[no - 1];
		cc.SwatchTime = Table("tBonus")[no - 1];
		cc.gearRatio = new[] { 20, 40, 60, 90, 130, 180, 250, 350, 1000 };
		cc.collisionSound = Named<AudioClip>("collision");
		cc.explosionSound = Named<AudioClip>("explosion");
		cc.itemSound = Named<AudioClip>("item");
		// Each wheel is a child of the car with its own AudioSource and skidding. Front wheels sit
		// at z 1.5 and left ones at x -1.
		WheelCollider Wheel(string name, float x, float z)
		{
			GameObject w = Obj(name, x, 0, z, car);
			Add<AudioSource>(w);
			Add<skidding>(w);
			return Add<WheelCollider>(w);
		}
		cc.wheelFL = Wheel("wheelFL", -1, 1.5f);
		cc.wheelFR = Wheel("wheelFR", 1, 1.5f);
		cc.wheelBL = Wheel("wheelBL", -1, -1.5f);
		cc.wheelBR = Wheel("wheelBR", 1, -1.5f);
		// The front meshes hang under these pivots at zero offset, so they turn with the steering.
		// The back meshes sit straight on the car.
		cc.steerFL = Obj("steerFL", -1, 0, 1.5f, car).transform;
		cc.steerFR = Obj("steerFR", 1, 0, 1.5f, car).transform;
		cc.wheelFLTrans = Obj("wheelFLmesh", 0, 0, 0, cc.steerFL.gameObject).transform;
		cc.wheelFRTrans = Obj("wheelFRmesh", 0, 0, 0, cc.steerFR.gameObject).transform;
		cc.wheelBLTrans = Obj("wheelBLmesh", -1, 0, -1.5f, car).transform;
		cc.wheelBRTrans = Obj("wheelBRmesh", 1, 0, -1.5f, car).transform;
		// The skid smoke emitters sit 2 units behind the car's centre.
		GameObject Smoke(string name) { GameObject s = Obj(name, 0, 0, -2, car); Add<ParticleEmitter>(s); return s; }
		cc.skidSmoke1 = Smoke("skidSmoke1");
		cc.skidSmoke2 = Smoke("skidSmoke2");
		cc.skidSmoke3 = Smoke("skidSmoke3");
		cc.skidSmoke4 = Smoke("skidSmoke4");
		GameObject drift = Obj("drift", 0, 0, 0, car);
		// A radius-4 trigger on its own child, wider than the car's radius-2 collider.
		Collider trigger = Add<Collider>(drift);
		trigger.radius = 4;
		trigger.isTrigger = true;
		// The drift text is a separate prefab, not a child of the car; driftPanel holds it.
		GameObject driftQuad = Engine.Prefab("driftText");
		Add<TextMesh>(driftQuad).text = "DRIFT +100";
		Add<driftTxt>(driftQuad);
		Add<driftPanel>(drift).driftQuad = driftQuad;
		// The shadow sits 24 units above the car and is given the car's transform.
		Add<carShadow>(Obj("shadow", 0, 24, 0, car)).carMove = car.transform;
		// Only car 16 gets sdCarScript.
		if (no == 16) Add<sdCarScript>(car);
		return car;
	}

	/// <summary>
	/// Builds a new set of sixteen on every call, so Lobby, Garage and each stage get their own.
	/// Index i holds car i + 1.
	/// </summary>
	static GameObject[] Cars()
	{
		var cars = new GameObject[16];
		for (int i = 0; i < 16; i++) cars[i] = Car(i + 1);
		return cars;
	}

	static void Lobby()
	{
		GameObject menu = Obj("menu");
		Add<AudioSource>(menu);
		BttLink b = Add<BttLink>(menu);
		float[] x = { 0.176f, 0.338f, 0.5f, 0.661f, 0.824f };
		GUITexture[] lv = new GUITexture[10];
		GUIText[] score = new GUIText[10];
		for (int i = 0; i < 10; i++)
		{
			// The first five levels form the upper row and the rest the lower. Each score sits
			// 0.13 below its button, so lv8 is at (0.5, 0.225) with its score at (0.5, 0.095).
			float y = i < 5 ? 0.53f : 0.225f;
			lv[i] = Button("lv" + (i + 1) + "Btt", x[i % 5], y, 0.12f, 0.2f);
			score[i] = Text("lv" + (i + 1) + "Score", x[i % 5], y - 0.13f);
		}
		b.lv1Btt = lv[0]; b.lv2Btt = lv[1]; b.lv3Btt = lv[2]; b.lv4Btt = lv[3]; b.lv5Btt = lv[4];
		b.lv6Btt = lv[5]; b.lv7Btt = lv[6]; b.lv8Btt = lv[7]; b.lv9Btt = lv[8]; b.lv10Btt = lv[9];
		b.lv1Score = score[0]; b.lv2Score = score[1]; b.lv3Score = score[2]; b.lv4Score = score[3]; b.lv5Score = score[4];
		b.lv6Score = score[5]; b.lv7Score = score[6]; b.lv8Score = score[7]; b.lv9Score = score[8]; b.lv10Score = score[9];
		b.garageBtt = Button("garageBtt", 0.1f, 0.85f, 0.1f, 0.15f);
		b.lankingBtt = Button("lankingBtt", 0.3f, 0.85f, 0.1f, 0.15f);
		b.tipsBtt = Button("tipsBtt", 0.7f, 0.85f, 0.115f, 0.16f);
		b.settingBtt = Button("settingBtt", 0.9f, 0.85f, 0.1f, 0.15f);
		b.bonusStg = Button("bonusStg", 0, 0, 0.04f, 0.06f);
		// Button takes no z, so depth 3 is set here; x and y stay 0.
		b.bonusStg.transform.localPosition = new Vector3(0, 0, 3);
		b.totalScore = Text("totalScore", 0.5f, 0.95f);
		b.CarName = Text("CarName", 0.5f, 0.75f);
		b.click = Named<AudioClip>("click");
		GameObject[] cars = Cars();
		b.car01 = cars[0]; b.car02 = cars[1]; b.car03 = cars[2]; b.car04 = cars[3]; b.car05 = cars[4]; b.car06 = cars[5];
		b.car07 = cars[6]; b.car08 = cars[7]; b.car09 = cars[8]; b.car10 = cars[9]; b.car11 = cars[10]; b.car12 = cars[11];
		b.car13 = cars[12]; b.car14 = cars[13]; b.car15 = cars[14]; b.car16 = cars[15];
		b.backWin = BackWin();
		// lankingScript and an AudioSource go on the lankingBtt object itself, and the script is
		// handed that same button.
		lankingScript lanking = Add<lankingScript>(b.lankingBtt.gameObject);
		Add<AudioSource>(b.lankingBtt.gameObject);
		lanking.lankingBtt = b.lankingBtt;
		StSmoke();
	}

	static void Garage()
	{
		GameObject garage = Obj("garage");
		Add<AudioSource>(garage);
		// This component belongs to the scene; the static tables instance is a separate object.
		garageScript g = Add<garageScript>(garage);
		g.nextBtt = Button("nextBtt", 0.9f, 0.5f, 0.05f, 0.19f);
		g.preBtt = Button("preBtt", 0.1f, 0.5f, 0.05f, 0.19f);
		g.exitBtt = Button("exitBtt", 0.95f, 0.1f, 0.05f, 0.15f);
		g.moreCoinBtt = Button("moreCoinBtt", 0.1f, 0.9f, 0.1f, 0.15f);
		g.carBlock = Button("carBlock", 0.5f, 0.5f, 0.2f, 0.3f);
		g.carBuy = Button("carBuy", 0.5f, 0.25f, 0.205f, 0.275f);
		g.repairBtt = Button("repairBtt", 0.8f, 0.25f, 0.1f, 0.17f);
		g.CarName = Text("CarName", 0.5f, 0.85f);
		g.price = Text("price", 0.5f, 0.45f);
		g.priceBuy = Text("priceBuy", 0.5f, 0.2f);
		g.MyCoin = Text("MyCoin", 0.2f, 0.9f);
		g.repairCoinTxt = Text("repairCoinTxt", 0.8f, 0.15f);
		GameObject[] cars = Cars();
		g.car01 = cars[0]; g.car02 = cars[1]; g.car03 = cars[2]; g.car04 = cars[3]; g.car05 = cars[4]; g.car06 = cars[5];
		g.car07 = cars[6]; g.car08 = cars[7]; g.car09 = cars[8]; g.car10 = cars[9]; g.car11 = cars[10]; g.car12 = cars[11];
		g.car13 = cars[12]; g.car14 = cars[13]; g.car15 = cars[14]; g.car16 = cars[15];
		g.carLight = Add<Light>(Obj("carLight"));
		g.stBar = Named<Texture>("stBar");
		g.click = Named<AudioClip>("click");
		g.coinFlip = Named<AudioClip>("coinFlip");
		g.coinParticle = Obj("coinParticle");
		Add<ParticleSystem>(g.coinParticle);
		g.backWin = BackWin();
		StSmoke();
	}

	static void Setting()
	{
		GameObject setting = Obj("setting");
		setting s = Add<setting>(setting);
		s.exitBtt = Button("exitBtt", 0.95f, 0.1f, 0.1f, 0.15f);
		s.tiltBtt = Button("tiltBtt", 0.3f, 0.3f, 0.1f, 0.15f);
		// Shares tiltBtt's centre at about half its size.
		s.tiltChk = Button("tiltChk", 0.3f, 0.3f, 0.05f, 0.08f);
		s.guiskin01 = Named<GUISkin>("guiskin01");
		// Music and effects get separate sources.
		s.bgmSource = Add<AudioSource>(Obj("bgm"));
		s.fxsSource = Add<AudioSource>(Obj("fxs"));
	}

	static void Tips()
	{
		tipsScript tips = Add<tipsScript>(Obj("tips"));
		Add<Button>(Obj("close")).onClick.AddListener(tips.TipsClose);
	}

	static GameObject Particle(string name, GameObject parent = null)
	{
		// With no parent the object comes from a prefab. With a parent it is a plain child at the
		// parent's origin.
		GameObject p = parent == null ? Engine.Prefab(name) : Obj(name, 0, 0, 0, parent);
		Add<ParticleSystem>(p);
		return p;
	}

	static GameObject Box(string name, string tag, string textName)
	{
		// Callers choose the tag (answerO or Bomb) and the name of the text child.
		GameObject box = Engine.Prefab(name);
		box.tag = tag;
		Add<Collider>(box).radius = 3;
		Add<AudioSource>(box);
		Add<TextMesh>(Obj(textName, 0, 0, 0, box));
		return box;
	}

	static GameObject Item(string name)
	{
		GameObject item = Engine.Prefab(name);
		// All three items share the gui tag and a radius-2 collider.
		item.tag = "gui";
		Add<Collider>(item).radius = 2;
		return item;
	}

	static GameObject ResultWin(string name)
	{
		GameObject win = Engine.Prefab(name);
		Add<AudioSource>(win);
		Add<GUITexture>(win).transform.localScale = new Vector3(0.6f, 0.7f, 1);
		yourScoreWinScript w = Add<yourScoreWinScript>(win);
		w.click = Named<AudioClip>("click");
		// The score texts are stacked 0.1 apart, from 0.15 down to -0.05, relative to the window.
		w.yourScoreText = Text("yourScore", 0, 0.15f, win).gameObject;
		w.bestScoreText = Text("bestScore", 0, 0.05f, win).gameObject;
		w.myCoinText = Text("stageCoin", 0, -0.05f, win).gameObject;
		w.loading = Button("loading", 0, 0, 0.2f, 0.1f, win);
		w.closeBtt = Button("closeBtt", -0.15f, -0.2f, 0.16f, 0.15f, win);
		w.coin2Btt = Button("coin2Btt", 0.15f, -0.2f, 0.22f, 0.22f, win);
		return win;
	}

	static void Stage()
	{
		GameObject question = Obj("QuestionText", 0.5f, 0.9f);
		Add<GUIText>(question);
		// The guiText script sits beside the GUIText just added to the same object.
		guiText q = Add<guiText>(question);
		q.questionBox = Box("questionBox", "answerO", "resultText");
		destroyO o = Add<destroyO>(q.questionBox);
		o.StarParticle = Particle("starParticle");
		o.getPointO = Engine.Prefab("getPointO");
		Add<TextMesh>(o.getPointO);
		Add<getPointMove>(o.getPointO);
		q.questionXBox = Box("questionXBox", "Bomb", "resultXText");
		Add<destroyX>(q.questionXBox);
		q.mTime = Engine.Prefab("mTime");
		Add<mTimeScript>(q.mTime).mTimeTx = Add<GUIText>(q.mTime);
		q.rTime = Engine.Prefab("rTime");
		Add<rTimeScript>(q.rTime).rTimeTx = Add<GUIText>(q.rTime);
		q.MagnetClon = Item("magnet");
		Add<magnetScript>(q.MagnetClon).mTime = q.mTime;
		q.wakitalkyClon = Item("tracker");
		Add<tracker>(q.wakitalkyClon);
		q.sWatchClon = Item("stopwatch");
		Add<sWatch>(q.sWatchClon);
		q.magnetPlate = Engine.Prefab("magnetPlate");
		Add<Renderer>(q.magnetPlate);
		Add<magnetPlate>(q.magnetPlate);
		q.TkPlate = Engine.Prefab("TkPlate");
		// Find sees only direct children by name, so it must match the arrow name given to Obj
		// here.
		Add<trackerPl>(q.TkPlate).arrow = Obj("arrow", 0, 0, 0, q.TkPlate);
		Add<Renderer>(q.TkPlate.transform.Find("arrow").gameObject);
		q.backWin = BackWin();

		// One game-over object, shared by timeScript and fallCheckScript below.
		GameObject gameOver = Engine.Prefab("gameOver");
		Add<GUIText>(Obj("gameOverText", 0, 0.1f, 0, gameOver)).text = "GAME OVER";
		gameOverScript over = Add<gameOverScript>(gameOver);
		over.yourScoreWin = ResultWin("yourScoreWin");
		over.bestScoreWin = ResultWin("bestScoreWin");

		GameObject time = Obj("TimeText", 0.9f, 0.9f);
		Add<GUIText>(time);
		timeScript t = Add<timeScript>(time);
		t.GameOver = gameOver;
		t.ComboTime = Text("ComboTime", 0.9f, 0.8f).gameObject;
		t.ComboNumTxt = Text("ComboNum", 0.9f, 0.75f).gameObject;

		GameObject scoreText = Obj("ScoreText", 0.1f, 0.9f);
		Add<GUIText>(scoreText);
		score s = Add<score>(scoreText);
		s.getPointX = Engine.Prefab("getPointX");
		Add<TextMesh>(s.getPointX).text = "-30";
		Add<getPointXMove>(s.getPointX);
		s.ExParticle = Engine.Prefab("explosion");
		Particle("Flame", s.ExParticle);
		Particle("Smog", s.ExParticle);

		StSmoke();
		Add<ParticleSystem>(Obj("particleStar")).tag = "particleStar";
		Obj("camCenter").tag = "camCenter";
		GameObject camera = Obj("myCamera", 0, 40, -30);
		Add<Camera>(camera);
		// Play starts at build time, and no clip is assigned here.
		Add<AudioSource>(camera).Play();

		GUITexture pause = Button("pauseBtt", 0.95f, 0.6f, 0.06f, 0.1f);
		GameObject pauseWin = Engine.Prefab("pauseWin");
		pauseScript p = Add<pauseScript>(pauseWin);
		p.resumeBtt = Button("resumeBtt", 0, 0.2f, 0.4f, 0.35f, pauseWin);
		p.menuBtt = Button("menuBtt", 0, -0.2f, 0.4f, 0.35f, pauseWin);
		Add<pauseBttScript>(pause.gameObject).pauseWin = pauseWin;

		strengthBar bar = Add<strengthBar>(Obj("strengthBar", 0.5f, 0.05f));
		bar.stF = Add<Image>(Obj("stF", 0, 0, 0, bar.gameObject));
		bar.stPer = Add<UnityEngine.UI.Text>(Obj("stPer", 0, 0, 0, bar.gameObject));

		touchControl c = Add<touchControl>(Obj("controls"));
		c.leftBtt = Button("leftBtt", 0.1f, 0.2f, 0.12f, 0.25f);
		c.rightBtt = Button("rightBtt", 0.25f, 0.2f, 0.12f, 0.25f);
		c.brakeBtt = Button("brakeBtt", 0.75f, 0.2f, 0.12f, 0.25f);
		c.accelBtt = Button("accelBtt", 0.9f, 0.2f, 0.12f, 0.25f);

		// A radius-50 sphere 100 units below the origin.
		GameObject fall = Obj("fallPlane", 0, -100, 0);
		Add<Collider>(fall).radius = 50;
		Add<fallCheckScript>(fall).GameOver = gameOver;

		// The stage builds its own sixteen cars for carSet.
		Add<carSetScript>(Obj("carSet", 0, 0, 0)).cars = Cars();
	}
}
