// Stand-in for the game engine's look and sound: screen texts and textures, meshes' colours, lights,
// cameras, silent audio, particles that only record being played, and the immediate-mode GUI, which
// records what was drawn this frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	/// <summary>A text on the screen at its viewport position.</summary>
	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	/// <summary>A screen image centred on its viewport position, of the size of its scale.</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		/// <summary>Whether the screen point (pixels) lies in the rectangle, enabled or not.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 c = transform.position, s = transform.localScale;
			float x = screenPosition.x / Screen.width, y = screenPosition.y / Screen.height;
			return Mathf.Abs(x - c.x) <= s.x / 2 && Mathf.Abs(y - c.y) <= s.y / 2;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public enum DepthTextureMode { None, Depth }

	public class Camera : Behaviour
	{
		public DepthTextureMode depthTextureMode;
	}

	/// <summary>Silent: keeps its volume and pitch and what it played.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;
		public bool isPlaying;
		public int plays;
		public AudioClip lastClip;

		public void Play() { isPlaying = true; plays++; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastClip = clip; plays++; }
	}

	/// <summary>Records being played and its emission and colour.</summary>
	public class ParticleSystem : Component
	{
		public int plays;
		public bool emitting;
		public Color startColor = Color.white;

		public void Play() { plays++; }

		public EmissionModule emission { get { return new EmissionModule { system = this }; } }
		public MainModule main { get { return new MainModule { system = this }; } }

		public struct EmissionModule
		{
			internal ParticleSystem system;
			public bool enabled { get { return system.emitting; } set { system.emitting = value; } }
		}

		public struct MainModule
		{
			internal ParticleSystem system;
			public Color startColor { get { return system.startColor; } set { system.startColor = value; } }
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public float fixedWidth;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	/// <summary>Records what is drawn in this frame's OnGUI; GUI rectangles run down from the top left.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		internal static List<string> drawn = new List<string>();
		public static IEnumerable<string> Drawn { get { return drawn; } }

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add("label " + position + " \"" + text + "\""); }

		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + (image == null ? "?" : image.name) + " " + position); }

		/// <summary>The value under a touch inside the rectangle, else the value given.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			foreach (Touch t in Input.touches)
			{
				var p = new Vector2(t.position.x, Screen.height - t.position.y);
				if (position.Contains(p)) value = leftValue + (p.x - position.x) / position.width * (rightValue - leftValue);
			}
			drawn.Add(string.Format("slider {0} {1:0.00}", position, value));
			return value;
		}
	}
}
