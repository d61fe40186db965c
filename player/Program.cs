using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Starts the game at the title scene and plays the commands read from standard input.</summary>
public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "playerprefs.txt";
		PlayerPrefs.Load(prefs);
		PlayerPrefs.Changed = () => PlayerPrefs.Save(prefs);
		var player = new Player(Console.WriteLine);
		string line;
		while ((line = Console.ReadLine()) != null && player.Execute(line)) { }
		player.Flush();
	}
}

/// <summary>Does the engine's part for a user: feeds the touch screen and keys, runs the frames and
/// prints the screen. Identical log lines in a row are collapsed with a count.</summary>
public class Player
{
	readonly Action<string> output;
	List<string> block = new List<string>(), last = new List<string>();
	int blockFrame = -1, repeats;

	public Player(Action<string> output)
	{
		this.output = output;
		Engine.Output = Log;
		Scenes.Register();
		Engine.LoadScene("title");
	}

	/// <summary>A frame's lines form a block; the same block in frames in a row is printed once with
	/// its count.</summary>
	void Log(string line)
	{
		if (Time.frameCount != blockFrame) EndBlock();
		blockFrame = Time.frameCount;
		block.Add(line);
	}

	void EndBlock()
	{
		if (block.Count == 0) return;
		if (block.SequenceEqual(last)) repeats++;
		else
		{
			PrintLast();
			last = block;
			repeats = 1;
		}
		block = new List<string>();
	}

	void PrintLast()
	{
		foreach (string l in last) output(repeats > 1 ? l + " (x" + repeats + ")" : l);
		last = new List<string>();
	}

	public void Flush()
	{
		EndBlock();
		PrintLast();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>A touch at viewport X,Y, in the pixels the engine reports.</summary>
	public static Touch TouchAt(int finger, float x, float y, TouchPhase phase)
	{
		return new Touch { fingerId = finger, position = new Vector2(x * Screen.width, y * Screen.height), phase = phase };
	}

	/// <summary>Runs one command; false on quit.</summary>
	public bool Execute(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		try
		{
			switch (w[0])
			{
				case "tap": Hold(0, w.Skip(1).Select(F).ToArray()); break;
				case "hold": Hold(F(w[1]), w.Skip(2).Select(F).ToArray()); break;
				case "wait": Engine.Wait(F(w[1])); break;
				case "back": Input.PressKey(KeyCode.Escape); Engine.Step(); break;
				case "tilt": Input.acceleration = new Vector3(F(w[1]), 0, 0); Engine.Step(); break;
				case "press": Press(w[1]); break;
				case "drive": Drive(new Vector3(F(w[1]), F(w[2]), F(w[3]))); break;
				case "show": Show(); break;
				case "quit": return false;
				default: Say("unknown command: " + w[0]); break;
			}
			if (Engine.LoadedInLastFrame) Engine.Step();
			Flush();
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Say("usage: tap X Y | hold SECONDS X Y [X Y ...] | wait SECONDS | back | tilt X | press NAME | drive X Y Z | show | quit");
		}
		return true;
	}

	void Say(string text) { Flush(); output(text); }

	/// <summary>Touches begin at the points, are held that long and are lifted in the last frame.</summary>
	void Hold(float seconds, float[] points)
	{
		if (points.Length < 2 || points.Length % 2 != 0) throw new FormatException();
		int held = Math.Max(0, (int)Math.Round(seconds / Engine.FrameTime) - 1);
		Touch[] Frame(TouchPhase phase) => Enumerable.Range(0, points.Length / 2).Select(i => TouchAt(i, points[2 * i], points[2 * i + 1], phase)).ToArray();
		Input.SetTouches(Frame(TouchPhase.Began));
		Engine.Step();
		for (int i = 0; i < held; i++) { Input.SetTouches(Frame(TouchPhase.Stationary)); Engine.Step(); }
		Input.SetTouches(Frame(TouchPhase.Ended));
		Engine.Step();
	}

	void Press(string name)
	{
		GameObject g = Engine.SceneObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponent<Button>() != null);
		if (g == null) { Say("no button " + name); return; }
		g.GetComponent<Button>().onClick.Invoke();
		Engine.Step();
	}

	/// <summary>The stand-in has no physics: the car is put there, at rest; two frames run, so what the
	/// meeting changed is on the screen.</summary>
	void Drive(Vector3 to)
	{
		GameObject car = GameObject.FindWithTag("Player");
		if (!car) { Say("no car"); return; }
		car.transform.position = to;
		car.GetComponent<Rigidbody>().velocity = Vector3.zero;
		Engine.Step(2);
	}

	public void Show()
	{
		Flush();
		output(string.Format(CultureInfo.InvariantCulture, "== scene {0}, time {1:0.00} s{2}", Engine.SceneName, Time.time, Time.timeScale == 0 ? ", paused" : ""));
		foreach (GameObject g in Engine.SceneObjects.Where(o => o.activeInHierarchy))
		{
			foreach (Component c in g.GetComponents<Component>())
			{
				if (c is GUIText && ((GUIText)c).enabled) output("text " + g.name + ": " + ((GUIText)c).text);
				else if (c is Text && ((Text)c).enabled) output("text " + g.name + ": " + ((Text)c).text);
				else if (c is Image) output(string.Format(CultureInfo.InvariantCulture, "image {0}: fill {1:0.00}", g.name, ((Image)c).fillAmount));
				else if (c is GUITexture)
				{
					GUITexture t = (GUITexture)c;
					Vector3 p = t.transform.position;
					output(string.Format(CultureInfo.InvariantCulture, "button {0} at ({1:0.00}, {2:0.00}){3}{4}", g.name, p.x, p.y, t.color.a < 0.5f ? " dimmed" : "", t.enabled ? "" : " hidden"));
				}
				else if (c is Button) output("ui button " + g.name);
				else if (c is carControl)
				{
					carControl car = (carControl)c;
					output(string.Format(CultureInfo.InvariantCulture, "car {0}: strength {1}/{2}, torque {3:0} {4:0}, brake {5:0}, steer {6:0.0}",
						g.name, car.nowStrength, car.strength, car.wheelBL.motorTorque, car.wheelBR.motorTorque, car.wheelBL.brakeTorque, car.wheelFL.steerAngle));
				}
				else if (c is Collider && g.GetComponent<carControl>() == null && ((Collider)c).enabled && !((Collider)c).isTrigger)
				{
					TextMesh mesh = g.GetComponent<TextMesh>() ?? g.transform.Cast<Transform>().Select(t => t.gameObject.GetComponent<TextMesh>()).FirstOrDefault(m => m != null);
					output("object " + g.name + " at " + g.transform.position + (mesh != null ? ": " + mesh.text : ""));
				}
			}
		}
		foreach (string d in GUI.Drawn) output("gui " + d);
	}
}
