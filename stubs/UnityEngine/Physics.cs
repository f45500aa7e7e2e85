// Stand-in for the Unity engine's physics (UnityEngine), not a physics engine: rigidbodies move on
// their velocity, AddForce changes it as the force modes do, drag slows them, below sleepVelocity
// they sleep. Overlapping colliders send OnTriggerEnter/Stay/Exit (either one a trigger) or
// OnCollisionEnter (with the relative velocity); a new solid contact first takes away the bodies'
// speed towards each other along its normal. No gravity, no other contact physics. Rays are real
// for sphere and box colliders; the cameras' rays drive OnMouseOver and OnMouseExit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag;
		public bool isKinematic;
		private bool sleeping;

		public void Sleep() { sleeping = true; velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { sleeping = false; }
		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			sleeping = false;
			float dt = Time.fixedDeltaTime;
			switch (mode)
			{
				case ForceMode.Force: velocity += f * (dt / mass); break;
				case ForceMode.Acceleration: velocity += f * dt; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}

		/// <summary>
		/// Step applies no gravity, since Physics.gravity is never read, so a body keeps its
		/// velocity except for drag. In Unity, a body with useGravity, which is on by default,
		/// speeds up along Physics.gravity each step.
		/// </summary>
		internal void Step(float dt)
		{
			if (isKinematic || sleeping) return;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			if (velocity.magnitude < Physics.sleepVelocity && angularVelocity.magnitude < Physics.sleepAngularVelocity) { Sleep(); return; }
			transform.position += velocity * dt;
		}
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; }
				return null;
			}
		}
		public abstract Bounds bounds { get; }
		/// <summary>The point of this collider nearest to p (p itself when inside).</summary>
		internal abstract Vector3 Closest(Vector3 p);
		internal abstract bool RayHit(Ray ray, out float distance, out Vector3 normal);
		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float d; Vector3 n;
			if (!enabled || !gameObject.activeInHierarchy || !RayHit(ray, out d, out n) || d > maxDistance) return false;
			hit = new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = this };
			return true;
		}
		internal Vector3 WorldScale { get { Vector3 s = transform.lossyScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		internal float WorldRadius { get { Vector3 s = WorldScale; return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
		public override Bounds bounds { get { return new Bounds(WorldCenter, Vector3.one * WorldRadius * 2f); } }
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 d = p - WorldCenter;
			return d.magnitude <= WorldRadius ? p : WorldCenter + d.normalized * WorldRadius;
		}
		internal override bool RayHit(Ray ray, out float distance, out Vector3 normal)
		{
			Vector3 oc = ray.origin - WorldCenter;
			float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - WorldRadius * WorldRadius, disc = b * b - c;
			distance = 0; normal = Vector3.zero;
			if (disc < 0) return false;
			float s = (float)Math.Sqrt(disc), t = -b - s;
			if (t < 0) t = -b + s;
			if (t < 0) return false;
			distance = t; normal = (ray.GetPoint(t) - WorldCenter).normalized;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				Vector3 e = Vector3.Scale(size, transform.lossyScale) * 0.5f, ext = Vector3.zero;
				Quaternion r = transform.rotation;
				foreach (Vector3 axis in new[] { r * new Vector3(e.x, 0, 0), r * new Vector3(0, e.y, 0), r * new Vector3(0, 0, e.z) })
					ext += new Vector3(Math.Abs(axis.x), Math.Abs(axis.y), Math.Abs(axis.z));
				return new Bounds(transform.TransformPoint(center), ext * 2f);
			}
		}
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p) - center, h = size * 0.5f;
			l = new Vector3(Mathf.Clamp(l.x, -h.x, h.x), Mathf.Clamp(l.y, -h.y, h.y), Mathf.Clamp(l.z, -h.z, h.z));
			return transform.TransformPoint(l + center);
		}
		/// <summary>The slab test in the box's own space.</summary>
		internal override bool RayHit(Ray ray, out float distance, out Vector3 normal)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			Vector3 h = size * 0.5f;
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			int axisHit = 0; float sign = 1;
			distance = 0; normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < -h[i] || o[i] > h[i]) return false; continue; }
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				float s = -1;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; s = 1; }
				if (t1 > tMin) { tMin = t1; axisHit = i; sign = s; }
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax) return false;
			}
			if (tMax < 0) return false;
			float t = tMin >= 0 ? tMin : tMax;
			Vector3 n = Vector3.zero; n[axisHit] = sign;
			normal = transform.TransformDirection(n).normalized;
			// the parameter is in local units of the direction; measure it in the world
			distance = (transform.TransformPoint(o + center + d * t) - ray.origin).magnitude;
			return true;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
		public Collider collider;
		public ContactPoint[] contacts = new ContactPoint[0];
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		/// <summary>
		/// bounceThreshold, maxAngularVelocity, minPenetrationForPenalty and solverIterationCount
		/// are never read in this stub, so setting them changes nothing, unlike in Unity.
		/// </summary>
		public static float sleepVelocity = 0.15f, sleepAngularVelocity = 0.14f, bounceThreshold = 2f;
		public static float maxAngularVelocity = 7f, minPenetrationForPenalty = 0.01f;
		public static int solverIterationCount = 6;

		private static readonly List<Collider> colliders = new List<Collider>();
		private static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		private static Collider hovered;

		internal static void Add(Collider c) { colliders.Add(c); }
		internal static void Remove(Collider c) { colliders.Remove(c); touching.RemoveWhere(p => p.Item1 == c || p.Item2 == c); }
		internal static void Reset()
		{
			colliders.Clear(); touching.Clear(); hovered = null;
			sleepVelocity = 0.15f; sleepAngularVelocity = 0.14f;
		}

		private static bool Live(Collider c) { return c && c.enabled && c.gameObject.activeInHierarchy; }
		private static bool Overlap(Collider a, Collider b)
		{
			SphereCollider sa = a as SphereCollider, sb = b as SphereCollider;
			if (sa != null) return (b.Closest(sa.WorldCenter) - sa.WorldCenter).magnitude <= sa.WorldRadius;
			if (sb != null) return (a.Closest(sb.WorldCenter) - sb.WorldCenter).magnitude <= sb.WorldRadius;
			// Two boxes are compared by their world-aligned bounds, so rotated boxes can count as
			// overlapping where Unity, which tests the boxes' real shapes, finds no contact.
			Bounds x = a.bounds, y = b.bounds;
			for (int i = 0; i < 3; i++) if (x.max[i] < y.min[i] || y.max[i] < x.min[i]) return false;
			return true;
		}

		/// <summary>Takes away a body's speed against n, towards the other body of a contact.</summary>
		private static void StopAlong(Rigidbody r, Vector3 n)
		{
			if (r != null && !r.isKinematic && Vector3.Dot(r.velocity, n) < 0) r.velocity -= Vector3.Dot(r.velocity, n) * n;
		}

		/// <summary>One fixed step: move the bodies, then send the contact messages.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody rb in Engine.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).ToList()) rb.Step(dt);
			List<Collider> live = colliders.Where(Live).ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					Rigidbody ra = a.attachedRigidbody, rbb = b.attachedRigidbody;
					// Any rigidbody on either side is enough here, even a kinematic one against a
					// static collider, where Unity sends no collision messages unless one of the
					// bodies is non-kinematic.
					if ((ra == null && rbb == null) || ra == rbb || !Overlap(a, b)) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					bool trigger = a.isTrigger || b.isTrigger, wasTouching = touching.Contains(pair);
					if (trigger)
					{
						string msg = wasTouching ? "OnTriggerStay" : "OnTriggerEnter";
						Engine.Message(a.gameObject, msg, b);
						Engine.Message(b.gameObject, msg, a);
					}
					else if (!wasTouching)
					{
						Vector3 rel = (ra != null ? ra.velocity : Vector3.zero) - (rbb != null ? rbb.velocity : Vector3.zero);
						Vector3 p = b.Closest(a.bounds.center);
						Vector3 n = (a.bounds.center - p).normalized;
						StopAlong(ra, n);
						StopAlong(rbb, -n);
						Engine.Message(a.gameObject, "OnCollisionEnter", new Collision { relativeVelocity = rel, collider = b, contacts = new[] { new ContactPoint { point = p, normal = n, thisCollider = a, otherCollider = b } } });
						Engine.Message(b.gameObject, "OnCollisionEnter", new Collision { relativeVelocity = -rel, collider = a, contacts = new[] { new ContactPoint { point = p, normal = -n, thisCollider = b, otherCollider = a } } });
					}
				}
			foreach (Tuple<Collider, Collider> gone in touching.Where(p => !now.Contains(p)).ToList())
			{
				if (!(gone.Item1.isTrigger || gone.Item2.isTrigger)) continue;
				if (gone.Item1) Engine.Message(gone.Item1.gameObject, "OnTriggerExit", gone.Item2);
				if (gone.Item2) Engine.Message(gone.Item2.gameObject, "OnTriggerExit", gone.Item1);
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			bool any = false;
			foreach (Collider c in colliders.Where(Live).ToList())
			{
				RaycastHit h;
				if (c.Raycast(ray, out h, maxDistance) && (!any || h.distance < hit.distance)) { hit = h; any = true; }
			}
			return any;
		}

		/// <summary>The object under the mouse, through the first camera that sees something there, gets
		/// OnMouseOver each frame; the one it leaves gets OnMouseExit.</summary>
		internal static void MouseMessages()
		{
			Collider now = null;
			Vector3 m = Input.mousePosition;
			if (m.x >= 0 && m.y >= 0 && m.x < Screen.width && m.y < Screen.height)
				foreach (Camera cam in Camera.allCameras)
				{
					RaycastHit hit;
					if (!cam.pixelRect.Contains(m) || !Raycast(cam.ScreenPointToRay(m), out hit, cam.farClipPlane)) continue;
					now = hit.collider;
					break;
				}
			if (hovered && hovered != now) Engine.Message(hovered.gameObject, "OnMouseExit", null);
			if (now != null && now != hovered) Engine.Message(now.gameObject, "OnMouseEnter", null);
			hovered = now;
			if (now) Engine.Message(now.gameObject, "OnMouseOver", null);
		}
	}
}
