// Stand-in for the Unity engine's physics, plain: rigidbodies move by velocity (and gravity),
// sphere and box colliders (boxes axis-aligned) overlap into collision or trigger messages, a
// moving body bounces off a collider that has no rigidbody, and rays hit spheres and boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true, isKinematic, freezeRotation;
		/// <summary>
		/// drag and angularDrag are only stored here: Step never slows a body by them, unlike
		/// Unity.
		/// </summary>
		public float mass = 1, drag, angularDrag = 0.05f;
		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Impulse) velocity += f / mass;
			else if (mode == ForceMode.VelocityChange) velocity += f;
			else if (mode == ForceMode.Acceleration) velocity += f * Time.deltaTime;
			else velocity += f * Time.deltaTime / mass;
		}
		/// <summary>
		/// Torque is divided by mass, not by an inertia tensor as in Unity.
		/// </summary>
		public void AddTorque(Vector3 t) { if (!freezeRotation) angularVelocity += t / mass; }
		public void AddTorque(float x, float y, float z) => AddTorque(new Vector3(x, y, z));
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		internal bool Live => enabled && !destroyed && go.activeInHierarchy;
		internal virtual Vector3 WorldCenter => transform.TransformPoint(center);
		/// <summary>The point of this collider nearest to p (p itself when inside).</summary>
		internal virtual Vector3 Closest(Vector3 p) => WorldCenter;
		internal virtual bool RayHit(Ray r, out float dist, out Vector3 normal) { dist = 0; normal = Vector3.zero; return false; }
		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			if (!Live || !RayHit(ray, out float d, out Vector3 n) || d > maxDistance) return false;
			hit = new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = this };
			return true;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal float WorldRadius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 c = WorldCenter, d = p - c;
			return d.magnitude <= WorldRadius ? p : c + d.normalized * WorldRadius;
		}
		internal override bool RayHit(Ray r, out float dist, out Vector3 normal)
		{
			Vector3 oc = r.origin - WorldCenter;
			float b = Vector3.Dot(oc, r.direction), c = oc.sqrMagnitude - WorldRadius * WorldRadius, disc = b * b - c;
			dist = 0; normal = Vector3.zero;
			if (WorldRadius <= 0) return false;
			if (disc < 0) return false;
			float s = (float)Math.Sqrt(disc);
			dist = -b - s < 0 ? -b + s : -b - s;
			if (dist < 0) return false;
			normal = (r.GetPoint(dist) - WorldCenter).normalized;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Half extents ignore the rotation, so the box stays axis-aligned while Unity's box
		/// collider turns with its object.
		/// </summary>
		internal Vector3 Half { get { var s = Vector3.Scale(transform.lossyScale, size) * 0.5f; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 c = WorldCenter, h = Half;
			return new Vector3(Mathf.Clamp(p.x, c.x - h.x, c.x + h.x), Mathf.Clamp(p.y, c.y - h.y, c.y + h.y), Mathf.Clamp(p.z, c.z - h.z, c.z + h.z));
		}
		internal override bool RayHit(Ray r, out float dist, out Vector3 normal)
		{
			Vector3 c = WorldCenter, h = Half;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			int axis = 0; float sign = 0;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			dist = 0; normal = Vector3.zero;
			// As Unity: a collider scaled to nothing (as a dialog shrunk away) takes no hits.
			if (h.x <= 0 || h.y <= 0 || h.z <= 0) return false;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				float near = Math.Min(t1, t2), far = Math.Max(t1, t2);
				if (near > tmin) { tmin = near; axis = i; sign = -Math.Sign(d[i]); }
				tmax = Math.Min(tmax, far);
			}
			if (tmin > tmax || tmax < 0) return false;
			dist = Math.Max(tmin, 0);
			normal = axis == 0 ? new Vector3(sign, 0, 0) : axis == 1 ? new Vector3(0, sign, 0) : new Vector3(0, 0, sign);
			return true;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => collider.attachedRigidbody;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		/// <summary>The layer collision matrix of the project's physics settings (pairs that pass through each other); the scene's builder sets it.</summary>
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
		{
			if (ignore) ignoredLayers.Add((Math.Min(a, b), Math.Max(a, b)));
			else ignoredLayers.Remove((Math.Min(a, b), Math.Max(a, b)));
		}
		public static bool GetIgnoreLayerCollision(int a, int b) => ignoredLayers.Contains((Math.Min(a, b), Math.Max(a, b)));
		internal static void ResetLayers() => ignoredLayers.Clear();

		static List<Collider> Colliders() => Player.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents().OfType<Collider>()).Where(c => c.Live).ToList();

		static bool Overlap(Collider a, Collider b, out Vector3 normal, out float depth)
		{
			// Sphere against anything: distance from its centre to the other's closest point.
			normal = Vector3.zero; depth = 0;
			if (!(a is SphereCollider) && b is SphereCollider) { bool r = Overlap(b, a, out normal, out depth); normal = -normal; return r; }
			if (a is SphereCollider s)
			{
				Vector3 c = s.WorldCenter, p = b is SphereCollider ? b.WorldCenter : b.Closest(c);
				float reach = s.WorldRadius + (b is SphereCollider t ? t.WorldRadius : 0);
				Vector3 d = c - p;
				float m = d.magnitude;
				if (m >= reach) return false;
				normal = m > 1e-6f ? d / m : (c - b.WorldCenter).normalized;
				depth = reach - m;
				return true;
			}
			var ba = (BoxCollider)a; var bb = (BoxCollider)b;
			Vector3 dc = ba.WorldCenter - bb.WorldCenter, ha = ba.Half, hb = bb.Half;
			float ox = ha.x + hb.x - Math.Abs(dc.x), oy = ha.y + hb.y - Math.Abs(dc.y), oz = ha.z + hb.z - Math.Abs(dc.z);
			if (ox <= 0 || oy <= 0 || oz <= 0) return false;
			if (ox <= oy && ox <= oz) { normal = new Vector3(Math.Sign(dc.x), 0, 0); depth = ox; }
			else if (oy <= oz) { normal = new Vector3(0, Math.Sign(dc.y), 0); depth = oy; }
			else { normal = new Vector3(0, 0, Math.Sign(dc.z)); depth = oz; }
			return true;
		}

		internal static void Step(float dt)
		{
			var bodies = Player.Objects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null && !r.isKinematic).ToList();
			float fastest = bodies.Count == 0 ? 0 : bodies.Max(r => r.velocity.magnitude) * dt;
			int steps = Math.Max(1, Math.Min(20, (int)Math.Ceiling(fastest / 0.1f)));
			for (int i = 0; i < steps; i++)
			{
				foreach (var r in bodies.Where(r => r && !Player.DestroyedThisFrame(r)))
				{
					if (r.useGravity) r.velocity += gravity * (dt / steps);
					r.transform.position += r.velocity * (dt / steps);
					if (!r.freezeRotation && r.angularVelocity.sqrMagnitude > 0)
						r.transform.rotation = Quaternion.Euler(r.angularVelocity * (Mathf.Rad2Deg * dt / steps)) * r.transform.rotation;
				}
				Contacts(i == steps - 1);
			}
		}

		static void Contacts(bool stay)
		{
			var all = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			foreach (var a in all)
			{
				var ra = a.attachedRigidbody;
				if (ra == null || Player.DestroyedThisFrame(ra)) continue;
				foreach (var b in all)
				{
					if (a == b || b.attachedRigidbody == ra) continue;
					var rb = b.attachedRigidbody;
					if (rb != null && b.id < a.id || !a.Live || !b.Live) continue;
					if (GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)) continue;
					if (!Overlap(a, b, out Vector3 n, out float depth)) continue;
					var key = (a, b);
					now.Add(key);
					bool trigger = a.isTrigger || b.isTrigger;
					if (!trigger && rb == null && !ra.isKinematic)
					{
						// Bounce off a static collider: reflect the velocity and step out of it.
						if (Vector3.Dot(ra.velocity, n) < 0) ra.velocity = Vector3.Reflect(ra.velocity, n);
						ra.transform.position += n * depth;
					}
					if (touching.Contains(key))
					{
						if (stay && !trigger) Both(a, b, "OnCollisionStay", n);
						continue;
					}
					if (trigger)
					{
						Player.SendPhysics(a.gameObject, "OnTriggerEnter", b);
						Player.SendPhysics(b.gameObject, "OnTriggerEnter", a);
					}
					else Both(a, b, "OnCollisionEnter", n);
				}
			}
			// Leaving pairs are dropped silently: unlike Unity, this stub never sends
			// OnTriggerStay, OnTriggerExit or OnCollisionExit.
			touching = now;
		}

		static void Both(Collider a, Collider b, string msg, Vector3 n)
		{
			Vector3 p = a.Closest(b.WorldCenter);
			Player.SendPhysics(a.gameObject, msg, new Collision { gameObject = b.gameObject, collider = b, contacts = new[] { new ContactPoint { point = p, normal = n } } });
			Player.SendPhysics(b.gameObject, msg, new Collision { gameObject = a.gameObject, collider = a, contacts = new[] { new ContactPoint { point = p, normal = -n } } });
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask = -5)
		{
			hit = default;
			float best = float.MaxValue;
			var ray = new Ray(origin, direction);
			foreach (var c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				// As Unity: a ray does not detect a collider that its origin is inside.
				if ((c.Closest(origin) - origin).sqrMagnitude < 1e-10f) continue;
				if (c.Raycast(ray, out RaycastHit h, maxDistance) && h.distance < best) { best = h.distance; hit = h; }
			}
			return best < float.MaxValue;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = -5) => Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask);
	}
}
