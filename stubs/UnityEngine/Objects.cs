// Stand-in for the game engine's objects: Object (copy, destroy), GameObject (OnEnable when a scene
// object is made active or copied), Component, Transform, Behaviour and MonoBehaviour (Invoke, print).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>
		/// Only this conversion checks destroyed; == is not overloaded, so a destroyed object
		/// compared with null gives false here, unlike Unity, where it equals null.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>Removed at the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.toDestroy.Add(obj);
		}

		public static Object Instantiate(Object original) { return Copy(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Copy(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Copy(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Copy(original, position, rotation); }

		/// <summary>A deep copy of the object, its children and components, put in the scene; references
		/// to parts of the copied object point at the copy, and each renderer gets its own material.</summary>
		static Object Copy(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CopyTree(map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localEulerAngles = rotation.HasValue ? rotation.Value.eulerAngles : source.transform.eulerAngles;
			foreach (Object o in map.Values)
				if (o is Component) Remap(o, map);
			copy.AddToScene();
			if (copy.activeSelf) Engine.Enable(copy);
			return map[original];
		}

		static void Remap(Object target, Dictionary<Object, Object> map)
		{
			for (Type t = target.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(target);
					if (v is Object && map.ContainsKey((Object)v)) f.SetValue(target, map[(Object)v]);
					else if (v is Material) f.SetValue(target, ((Material)v).CopyFields());
					else if (v is UnityEngine.Events.UnityEvent) f.SetValue(target, ((UnityEngine.Events.UnityEvent)v).Copy(map));
				}
		}

		internal Object CopyFields() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		string objectName;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		bool active = true;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			objectName = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			AddToScene();
		}

		public override string name { get { return objectName; } set { objectName = value; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			// Only switching on reaches Engine: switching off sends no OnDisable here, unlike
			// Unity.
			bool enabling = value && !active && inScene;
			active = value;
			if (enabling) Engine.Enable(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return c as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed) list.Add(c as T);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// The script is only added to the list; Unity runs Awake and OnEnable on a new script
			// at once.
			T c = new T();
			c.owner = this;
			components.Add(c);
			return c;
		}

		/// <summary>Active objects of the scene only.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.objectName == name && !g.destroyed && g.activeInHierarchy) return g;
			return null;
		}

		/// <summary>
		/// Any tag is accepted; Unity throws for a tag not defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && !g.destroyed && g.activeInHierarchy) return g;
			return null;
		}

		internal void AddToScene()
		{
			if (inScene) return;
			inScene = true;
			Engine.objects.Add(this);
			foreach (Transform child in transform.children) child.gameObject.AddToScene();
		}

		internal void RemoveFromScene()
		{
			if (!inScene) return;
			inScene = false;
			Engine.objects.Remove(this);
			foreach (Transform child in transform.children) child.gameObject.RemoveFromScene();
		}

		internal GameObject CopyTree(Dictionary<Object, Object> map)
		{
			GameObject copy = (GameObject)CopyFields();
			copy.inScene = false;
			copy.components = new List<Component>();
			map[this] = copy;
			foreach (Component c in components)
			{
				if (c.destroyed) continue;
				Component cc = (Component)c.CopyFields();
				cc.owner = copy;
				if (cc is MonoBehaviour) ((MonoBehaviour)cc).started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			copy.transform = (Transform)map[transform];
			copy.transform.children = new List<Transform>();
			copy.transform.parentTransform = null;
			foreach (Transform child in transform.children)
				if (!child.gameObject.destroyed) child.gameObject.CopyTree(map).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
	}

	/// <summary>Positions add up along the parents; angles are Euler degrees.</summary>
	public class Transform : Component, System.Collections.IEnumerable
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			// Local position and angles stay as they were, so the world position moves with the
			// new parent, whereas Unity's parent setter keeps the world position.
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
					if (value.gameObject.inScene) gameObject.AddToScene(); else gameObject.RemoveFromScene();
				}
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); } }

		/// <summary>The object's up axis after its x (pitch) and z (roll) turns.</summary>
		public Vector3 up
		{
			get
			{
				Vector3 e = eulerAngles * (Mathf.PI / 180f);
				float sx = Mathf.Sin(e.x), cx = Mathf.Cos(e.x), sz = Mathf.Sin(e.z), cz = Mathf.Cos(e.z);
				Vector3 u = new Vector3(-sz, cz * cx, cz * sx);
				float sy = Mathf.Sin(e.y), cy = Mathf.Cos(e.y);
				return new Vector3(u.x * cy + u.z * sy, u.y, -u.x * sy + u.z * cy);
			}
		}

		public int childCount { get { return children.Count; } }
		public System.Collections.IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		/// <summary>
		/// Adding angles matches Unity's Rotate only for a turn about one axis; Unity composes the
		/// turn in the object's own space.
		/// </summary>
		public void Rotate(Vector3 angles) { localEulerAngles = Wrap(localEulerAngles + angles); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			float yaw = Mathf.Atan2(d.x, d.z) * 180f / Mathf.PI;
			float pitch = -Mathf.Atan2(d.y, (float)Math.Sqrt(d.x * d.x + d.z * d.z)) * 180f / Mathf.PI;
			eulerAngles = Wrap(new Vector3(pitch, yaw, 0));
		}

		public Transform Find(string childName)
		{
			foreach (Transform c in children)
				if (c.gameObject.name == childName && !c.gameObject.destroyed) return c;
			return null;
		}

		static Vector3 Wrap(Vector3 v) { return new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z)); }
		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the named method after the delay, in game time.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Time.time + time });
		}

		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, whereas Unity adds the required component when the script is added.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}
}
