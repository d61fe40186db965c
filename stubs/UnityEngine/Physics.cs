// Stand-in for the game engine's physics: sphere colliders that meet and part, rays against them,
// and bodies and wheels that keep what the scripts set. Nothing moves by itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float mass = 1f;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			float perMass = mode == ForceMode.Acceleration || mode == ForceMode.VelocityChange ? 1f : 1f / mass;
			float step = mode == ForceMode.Force || mode == ForceMode.Acceleration ? Time.deltaTime : 1f;
			velocity += force * (perMass * step);
		}

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
	}

	/// <summary>A sphere of this radius round the object's position: the stand-in's only shape.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
		public bool enabled = true;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public ContactPoint[] contacts;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Active()
		{
			var list = new List<Collider>();
			foreach (GameObject g in Engine.objects)
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Collider && ((Collider)c).enabled && !c.destroyed) list.Add((Collider)c);
			return list;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }

		/// <summary>The nearest sphere the ray enters within maxDistance; a ray that starts inside a
		/// sphere does not hit it.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			bool found = false;
			foreach (Collider c in Active())
			{
				Vector3 oc = origin - c.transform.position;
				float b = Vector3.Dot(oc, d), q = Vector3.Dot(oc, oc) - c.radius * c.radius;
				if (q <= 0 || b > 0 || b * b - q < 0) continue;
				float t = -b - (float)Math.Sqrt(b * b - q);
				if (t > maxDistance || (found && t >= hitInfo.distance)) continue;
				found = true;
				hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = c };
			}
			return found;
		}

		/// <summary>Two colliders of different bodies, one with a Rigidbody, meet when they come within
		/// the sum of their radii; each side hears of it once per meeting.</summary>
		internal static void Collide()
		{
			List<Collider> all = Active();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if (a.gameObject == b.gameObject || (ra == null && rb == null) || ra == rb) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Tell(a, "OnTriggerEnter", b);
						Tell(b, "OnTriggerEnter", a);
					}
					else
					{
						Vector3 point = Vector3.Lerp(a.transform.position, b.transform.position, a.radius / (a.radius + b.radius));
						Tell(a, "OnCollisionEnter", new Collision { collider = b, contacts = new[] { new ContactPoint { point = point } } });
						Tell(b, "OnCollisionEnter", new Collision { collider = a, contacts = new[] { new ContactPoint { point = point } } });
					}
				}
			// Pairs that have parted simply drop out of the set: no OnCollisionExit, OnTriggerExit
			// or Stay message is sent, unlike Unity.
			touching = now;
		}

		static void Tell(Collider to, string message, object arg)
		{
			// Disabled scripts are skipped here, whereas Unity sends collision and trigger
			// messages to disabled scripts too.
			foreach (Component c in to.gameObject.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Engine.Send((MonoBehaviour)c, message, arg);
		}
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public float sidewaysSlip;
	}

	/// <summary>Keeps what the scripts set; it never touches the ground.</summary>
	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f, suspensionDistance = 0.1f;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };

		public bool GetGroundHit(out WheelHit hit) { hit = new WheelHit(); return false; }
		/// <summary>
		/// This does nothing, unlike Unity, where it sets the wheel's physics substeps.
		/// </summary>
		public void ConfigureVehicleSubsteps(float speedThreshold, int stepsBelowThreshold, int stepsAboveThreshold) { }
	}
}
