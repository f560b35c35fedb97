// A plain stand-in for the Unity engine: box colliders, triggers, raycasts and an orthographic camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An axis-aligned box centred on its transform: size times the absolute local scale.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		internal Vector3 Half
		{
			get { var s = transform.localScale; return new Vector3(Math.Abs(s.x) * size.x, Math.Abs(s.y) * size.y, Math.Abs(s.z) * size.z) * 0.5f; }
		}
	}

	/// <summary>The ground is the plane y = 0.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		/// <summary>
		/// Only the ground plane stops the motion; other colliders are passed through, unlike
		/// Unity's controller.
		/// </summary>
		public void Move(Vector3 motion)
		{
			var p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public void AddForce(Vector3 force) { velocity = velocity + force * (Engine.step / mass); }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { ignored.Clear(); touching.Clear(); }

		public static void IgnoreCollision(Collider a, Collider b) { ignored.Add((a, b)); ignored.Add((b, a)); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray.origin, ray.direction, out hitInfo, distance); }

		/// <summary>The nearest box the ray enters within distance; a box around the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (var c in Engine.Live<Collider>())
			{
				float near = float.MinValue, far = float.MaxValue;
				var centre = c.transform.position;
				var half = c.Half;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float o = Axis(origin, axis), d = Axis(direction, axis), lo = Axis(centre, axis) - Axis(half, axis), hi = Axis(centre, axis) + Axis(half, axis);
					if (d == 0) { if (o < lo || o > hi) near = float.MaxValue; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near >= 0 && near <= distance && near < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}

		static float Axis(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, h = a.Half + b.Half;
			return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
		}

		/// <summary>Moves each rigidbody by its velocity, then sends OnTriggerEnter to both sides of each new trigger overlap.</summary>
		internal static void Step()
		{
			// No gravity or drag is applied and bodies never collide, whereas Unity's rigidbodies
			// fall by default.
			foreach (var body in Engine.Live<Rigidbody>())
				body.transform.position += body.velocity * Time.deltaTime;
			var colliders = Engine.Live<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!a.isTrigger && !b.isTrigger || ignored.Contains((a, b)) || !Overlap(a, b)) continue;
					now.Add((a, b));
					// Only entry is reported; OnTriggerStay and OnTriggerExit are never sent,
					// though Unity sends both.
					if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
					Engine.Send(a.gameObject, "OnTriggerEnter", b);
					Engine.Send(b.gameObject, "OnTriggerEnter", a);
				}
			touching = now;
		}
	}

	/// <summary>An orthographic view along +z, orthographicSize world units from the centre to the top.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (var g in Engine.objects)
					if (g.Active && g.tag == "MainCamera" && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		float unit { get { return 2 * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			var c = transform.position;
			return new Ray(new Vector3(c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var c = transform.position;
			return new Vector3((position.x - c.x) / unit + Screen.width / 2f, (position.y - c.y) / unit + Screen.height / 2f, position.z - c.z);
		}

		internal bool Sees(Vector3 position)
		{
			var p = WorldToScreenPoint(position);
			return p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
		}
	}
}
