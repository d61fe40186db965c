// Stand-in for the game engine's input (touch screen, keys, axes, tilt), the on-screen keyboard
// and PlayerPrefs, which the host loads from and saves to a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public int fingerId;
		/// <summary>In pixels from the bottom left.</summary>
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Set by the host for one frame at a time; tilt stays until it is set again.</summary>
	public static class Input
	{
		static Touch[] current = new Touch[0];
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
		static HashSet<string> buttonsUp = new HashSet<string>();
		static HashSet<int> mouseDown = new HashSet<int>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 acceleration;
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		/// <summary>True in the frame the key goes down only, not while it is held.</summary>
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !keysBefore.Contains(key); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		public static bool GetButtonUp(string buttonName) { return buttonsUp.Contains(buttonName); }
		public static bool GetMouseButtonDown(int button) { return mouseDown.Contains(button); }

		// The host's side, each for the next frame.
		public static void SetTouches(params Touch[] touches) { current = touches; }
		public static void PressKey(KeyCode key) { keys.Add(key); }
		public static void ReleaseButton(string buttonName) { buttonsUp.Add(buttonName); }
		public static void ClickMouse(int button) { mouseDown.Add(button); }
		/// <summary>Axes stay until set again.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame() { current = new Touch[0]; keysBefore = keys; keys = new HashSet<KeyCode>(); buttonsUp.Clear(); mouseDown.Clear(); }
		internal static void Clear() { EndFrame(); keysBefore.Clear(); axes.Clear(); }
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The device keyboard: its text is what the user typed since it opened, else the text it
	/// was opened with.</summary>
	public class TouchScreenKeyboard
	{
		static TouchScreenKeyboard open;
		string openedWith;
		string typed;

		public string text { get { return typed ?? openedWith; } }
		public bool active { get { return open == this; } }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			if (open == null) open = new TouchScreenKeyboard();
			open.openedWith = text;
			return open;
		}

		/// <summary>The host: the user types on the open keyboard.</summary>
		public static void Type(string text)
		{
			if (open != null) open.typed = (open.typed ?? "") + text;
		}

		public static void Close() { open = null; }
	}

	/// <summary>Kept in memory; Changed lets the host write them back.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static Action Changed;

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void DeleteAll() { values.Clear(); if (Changed != null) Changed(); }

		static void Set(string key, object value)
		{
			if (Equals(GetValue(key), value)) return;
			values[key] = value;
			if (Changed != null) Changed();
		}

		static object GetValue(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }

		/// <summary>One line a key: key, i or f, value.</summary>
		public static void Save(string path)
		{
			var lines = new List<string>();
			foreach (var kv in values)
				lines.Add(kv.Key + " " + (kv.Value is int ? "i " : "f ") + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(path, lines);
		}

		public static void Load(string path)
		{
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split(' ');
				if (p.Length != 3) continue;
				if (p[1] == "i") values[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
			}
		}
	}
}
