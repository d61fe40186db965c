// Stand-in for the game engine's UI (images, texts, buttons), its event system and UnityEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		List<Action> calls = new List<Action>();
		public void AddListener(Action call) { calls.Add(call); }
		public void Invoke() { foreach (Action a in calls.ToArray()) a(); }

		/// <summary>For a copied object: calls on parts of the original go to the copy's parts.</summary>
		internal UnityEvent Copy(Dictionary<Object, Object> map)
		{
			var copy = new UnityEvent();
			foreach (Action a in calls)
			{
				Object target = a.Target as Object;
				copy.calls.Add(target != null && map.ContainsKey(target) ? (Action)Delegate.CreateDelegate(typeof(Action), map[target], a.Method) : a);
			}
			return copy;
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>A UI graphic; the stand-in has no layout, so it covers the screen.</summary>
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class RawImage : Graphic { }

	public class Image : Graphic
	{
		public float fillAmount = 1f;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	/// <summary>The host presses it by calling onClick.</summary>
	public class Button : Behaviour
	{
		public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.activeInHierarchy && g.GetComponent<EventSystem>() != null) return g.GetComponent<EventSystem>();
				return null;
			}
		}

		/// <summary>True while that touch is down and an enabled UI graphic is active.</summary>
		public bool IsPointerOverGameObject(int pointerId)
		{
			bool down = false;
			foreach (Touch t in Input.touches)
				if (t.fingerId == pointerId && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) down = true;
			if (!down) return false;
			foreach (GameObject g in Engine.objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is UI.Graphic && ((UI.Graphic)c).enabled) return true;
			return false;
		}
	}
}
