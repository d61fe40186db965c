/*
 * Base classes for every test: GameTest resets the engine and saved state before each test, and
 * PlayerTest adds a Player that runs text commands and prints the screen. Derived fixtures send
 * commands through Run and read printed lines through Show or the screen list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new program: no scene, no saved values, a fixed random seed.</summary>
public abstract class GameTest
{
	protected readonly List<string> log = new List<string>();

	protected GameTest()
	{
		// The reset runs first, then the fixed seed makes random layouts repeat; the empty "test"
		// scene is loaded before output is routed to the log.
		Engine.Reset();
		PlayerPrefs.Changed = null;
		Random.InitState(7);
		Engine.RegisterScene("test", () => { });
		Engine.LoadScene("test");
		Engine.Output = log.Add;
	}

	protected static T Add<T>(string name, Vector3 position = default(Vector3)) where T : Component, new()
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		return g.AddComponent<T>();
	}

	protected static Touch TouchAt(float x, float y, TouchPhase phase)
	{
		return Player.TouchAt(0, x, y, phase);
	}

	protected static IEnumerable<GameObject> Named(string name)
	{
		return Engine.SceneObjects.Where(g => g.name == name);
	}

	/// <summary>
	/// Reads a public or non-public instance field by reflection; a name that does not exist makes
	/// GetField return null, and the call then throws.
	/// </summary>
	protected static T Field<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}
}

/// <summary>The player as a user runs it, with what it prints kept.</summary>
public abstract class PlayerTest : GameTest
{
	protected readonly List<string> screen = new List<string>();
	protected readonly Player player;

	protected PlayerTest()
	{
		// Every line the player prints lands in the screen list, where tests also look for ad and
		// leaderboard lines after Run.
		player = new Player(screen.Add);
	}

	protected void Run(params string[] commands)
	{
		foreach (string c in commands) player.Execute(c);
		// Flush runs once, after all commands in the call.
		player.Flush();
	}

	protected List<string> Show()
	{
		// Clearing first keeps earlier output out, and the copy stays fixed when later commands
		// print.
		screen.Clear();
		player.Show();
		return screen.ToList();
	}

	protected string Line(string start)
	{
		return Show().FirstOrDefault(l => l.StartsWith(start));
	}
}
