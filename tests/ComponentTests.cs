/*
 * Tests scene components one at a time, with no scene loaded from the player. Each test builds
 * objects through GameTest.Add and fills the component's public fields the way a scene designer
 * would. It then advances the engine with Engine.Step or Engine.Wait and reads back textures,
 * transforms, clones found by name, GUI draws or the captured log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J20, J21: parts a scene designer attaches; each test does the engine's part.</summary>
public class ComponentTests : GameTest
{
	[Fact]
	public void J20_NameWindowTakesWhatWasTyped()
	{
		nameWinScript win = Add<nameWinScript>("nameWin");
		win.playerName = "Player";
		// The first step must leave the preset name in place; the typed text is taken only after
		// the keyboard reports it and two more steps pass.
		Engine.Step();
		Assert.Equal("Player", win.playerName);
		TouchScreenKeyboard.Type("Bob");
		Engine.Step(2);
		Assert.Equal("Bob", win.playerName);
	}

	[Fact]
	public void Move_SwapsTextureWhileTouchedAndSpawnsStars()
	{
		// The button is centred at (0.5, 0.5) with a 0.2 scale, so a touch there is inside it; the
		// later touch at (0.9, 0.9) is outside and must leave the idle texture in place.
		GUITexture button = Add<GUITexture>("button", new Vector3(0.5f, 0.5f, 0));
		button.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		move m = button.gameObject.AddComponent<move>();
		m.button1 = new Texture2D();
		m.button2 = new Texture2D();
		m.starParticle = Engine.Prefab("star");
		Engine.Step();
		Assert.Same(m.button1, button.texture);
		Input.SetTouches(TouchAt(0.5f, 0.5f, TouchPhase.Began));
		Engine.Step();
		Assert.Same(m.button2, button.texture);
		Input.SetTouches(TouchAt(0.5f, 0.5f, TouchPhase.Stationary));
		Engine.Step();
		// By the end of the Stationary step exactly two star clones exist, counted by the clone
		// name the engine gives instantiated prefabs.
		Assert.Equal(2, Named("star(Clone)").Count());
		Input.SetTouches(TouchAt(0.5f, 0.5f, TouchPhase.Ended));
		Engine.Step();
		Assert.Same(m.button1, button.texture);
		Input.SetTouches(TouchAt(0.9f, 0.9f, TouchPhase.Began));
		Engine.Step();
		Assert.Same(m.button1, button.texture);
	}

	[Fact]
	public void ObjectPool_HidesAndShowsItsCubeOnTheMouseButtons()
	{
		objectpoolTest2 pool = Add<objectpoolTest2>("pool");
		pool.cubeZ = Engine.Prefab("cube");
		Engine.Step();
		// The cube clone appears on the first step; a left click must make Find miss it, and a
		// right click must bring it back at height 10.
		Assert.NotNull(GameObject.Find("cube(Clone)"));
		Input.ClickMouse(0);
		Engine.Step();
		Assert.Null(GameObject.Find("cube(Clone)"));
		Input.ClickMouse(1);
		Engine.Step();
		Assert.Equal(new Vector3(0, 10, 0), GameObject.Find("cube(Clone)").transform.position);
	}

	[Fact]
	public void CarRootControl_DrivesTheBackWheelsFromTheVerticalAxis()
	{
		carRootControl car = Add<carRootControl>("car");
		car.leftFWheel = Add<WheelCollider>("fl");
		car.rightFWheel = Add<WheelCollider>("fr");
		car.leftBWheel = Add<WheelCollider>("bl");
		car.rightBWheel = Add<WheelCollider>("br");
		car.maxMotorTorque = 100;
		Input.SetAxis("Vertical", -0.5f);
		Engine.Step();
		// The back-wheel torque is the axis times the maximum: -0.5 × 100 = -50 on each back
		// wheel, while the front wheels keep 0.
		Assert.Equal(-50f, car.leftBWheel.motorTorque);
		Assert.Equal(-50f, car.rightBWheel.motorTorque);
		Assert.Equal(0f, car.leftFWheel.motorTorque);
	}

	[Fact]
	public void RayGun_PlacesItsCloneOverTheQuestionAreaWhenJumpIsReleased()
	{
		rayGunScript gun = Add<rayGunScript>("gun");
		gun.rayGunClone = Engine.Prefab("shot");
		Collider area = Add<Collider>("area", new Vector3(50, 0, 50));
		area.radius = 40;
		area.tag = "questionArea";
		// The second collider is untagged and lies far from the area, so a clone placed over it
		// would fail the distance check below.
		Add<Collider>("other", new Vector3(-100, 0, -100)).radius = 60;
		Engine.Step();
		Assert.Empty(Named("shot(Clone)"));
		Input.ReleaseButton("Jump");
		Engine.Step();
		Vector3 p = Named("shot(Clone)").Single().transform.position;
		Assert.Equal(100f, p.y);
		// The clone must sit at height 100 and within 40 units of the tagged area's centre,
		// measured only in the x-z plane.
		Assert.True(new Vector2(p.x - 50, p.z - 50).magnitude() < 40);
	}

	[Fact]
	public void Vector2Array_PlacesFiveDifferentPositionsOfItsTen()
	{
		Vector2Array a = Add<Vector2Array>("array");
		a.sample = Engine.Prefab("sample");
		Engine.Step();
		var placed = Named("sample(Clone)").Select(g => g.transform.position).ToList();
		Assert.Equal(5, placed.Count);
		Assert.Equal(5, placed.Select(p => p.ToString()).Distinct().Count());
		// Every placed copy lies on the ground on a 10-unit grid with x and z at most 30, and the
		// distinct-string check proves no two copies share a spot.
		Assert.All(placed, p => Assert.True(p.y == 0 && p.x % 10 == 0 && p.z % 10 == 0 && p.x <= 30 && p.z <= 30));
	}

	[Fact]
	public void TimedParts_RemoveThemselvesAfterTheirTime()
	{
		Add<destroyTimer>("timer");
		countD count = Add<countD>("count");
		driftTxt drift = Add<driftTxt>("drift");
		drift.destroyAfter = 1f;
		// After 0.9 s the drift text, set to last 1 s, still exists and the count has risen above
		// 5; 0.2 s more removes it, and the timer and count are gone once 2.1 s have passed.
		Engine.Wait(0.9f);
		Assert.NotNull(GameObject.Find("drift"));
		Assert.True(count.transform.position.y > 5);
		Engine.Wait(0.2f);
		Assert.Null(GameObject.Find("drift"));
		Assert.NotNull(GameObject.Find("timer"));
		Engine.Wait(1f);
		Assert.Null(GameObject.Find("timer"));
		Assert.Null(GameObject.Find("count"));
	}

	[Fact]
	public void Fps_DrawsItsLabel()
	{
		Add<fps>("fps");
		Engine.Step(300);
		// The expected label reads 1000 / 60 ≈ 16.7 ms, the frame time of a 60 fps step.
		Assert.Contains(GUI.Drawn, d => d.Contains("16.7 ms (60 fps)"));
	}

	[Fact]
	public void ExplosionTest_PushesUpOnlyUntilItsTime()
	{
		Rigidbody body = Add<Rigidbody>("bomb");
		explosionTest e = body.gameObject.AddComponent<explosionTest>();
		e.destroyAfter = 0.05f;
		Engine.Step(2);
		float speed = body.velocity.y;
		Assert.True(speed > 0);
		Engine.Step(60);
		// After the 0.05 s limit has passed, the upward speed stays below twice its early value,
		// showing the push is no longer applied.
		Assert.True(body.velocity.y < speed * 2);
	}

	[Fact]
	public void SmallParts_CameraDepthLookAwayFontSizeAndLogs()
	{
		Camera camera = Add<Camera>("cam");
		camera.gameObject.AddComponent<EnableCameraDepthInForward>();
		Add<Transform>("myCamera", new Vector3(10, 0, 0));
		lookAt look = Add<lookAt>("sign");
		GUIText text = Add<GUIText>("label");
		text.gameObject.AddComponent<fontSize>();
		Rigidbody body = Add<Rigidbody>("body", new Vector3(0, 0, 100));
		body.gameObject.AddComponent<Collider>();
		body.gameObject.AddComponent<bombtest>();
		colliderTest wheels = Add<colliderTest>("wheels");
		wheels.wheelFL = wheels.gameObject.AddComponent<WheelCollider>();
		wheels.wheelFL.rpm = 42;
		Add<Collider>("drift", new Vector3(0, 0, 100)).tag = "drift";
		Engine.Step();
		Assert.Equal(DepthTextureMode.Depth, camera.depthTextureMode);
		// The sign stands at the origin and myCamera at x = 10, so turning away means facing -x,
		// which is a yaw of 270 degrees.
		Assert.Equal(270f, look.transform.eulerAngles.y, 3);
		Assert.Equal(48, text.fontSize);
		// The wheel's rpm of 42 and the word "drift" must both reach the log; the body and the
		// drift-tagged collider share the point (0, 0, 100) and so overlap.
		Assert.Contains("42", log);
		Assert.Contains("drift", log);
	}
}

/// <summary>
/// Gives Vector2 a length method by widening to Vector3 with z = 0, so the result is the plain 2D
/// length used in the ray-gun check.
/// </summary>
static class VectorExtensions
{
	public static float magnitude(this Vector2 v) { return ((Vector3)v).magnitude; }
}
