// Engine stand-in for Unity's physics and cameras: Rigidbody keeps its values and is moved by the
// player loop (velocity and gravity, no collisions), colliders have bounds that Physics.Raycast
// tests, and Camera turns screen points into rays with a plain perspective projection. The host
// sends OnTriggerEnter/OnCollisionEnter itself. Not Unity.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;

		internal void AddForce(Vector3 force, ForceMode mode)
		{
			float dt = Time.deltaTime;
			switch (mode)
			{
				case ForceMode.Force: velocity += force * dt / mass; break;
				case ForceMode.Acceleration: velocity += force * dt; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }

		internal void Move(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
			velocity *= Math.Max(0, 1 - drag * dt);
			transform.position += velocity * dt;
		}
	}

	public class CharacterJoint : Component { }

	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A ray that starts inside the box gets a hit at distance 0 here, and in SphereCollider
		/// too, unlike Unity, whose raycasts do not detect a collider the ray starts in. The box
		/// also ignores rotation, unlike Unity's BoxCollider.
		/// </summary>
		internal virtual bool Hit(Ray ray, out float distance)
		{
			// An axis-aligned box from the object's position and scale (a unit cube, scaled).
			Vector3 c = transform.position, h = transform.lossyScale * 0.5f;
			h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
			float tmin = 0, tmax = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-7f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return true;
		}
	}

	public class BoxCollider : Collider { }

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override bool Hit(Ray ray, out float distance)
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 oc = ray.origin - transform.position;
			float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - r * r, disc = b * b - c;
			distance = 0;
			if (disc < 0) return false;
			float sq = (float)Math.Sqrt(disc), t = -b - sq;
			if (t < 0) t = -b + sq;
			if (t < 0) return false;
			distance = Math.Max(0, -b - sq);
			return true;
		}
	}

	public class Collision
	{
		public Collider collider;
		public Collision(Collider collider) { this.collider = collider; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			bool any = false;
			foreach (var go in StandIn.Loop.Objects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (var c in go.components)
				{
					if (!(c is Collider col) || !col.enabled || c.destroyed) continue;
					if (col.Hit(ray, out float d) && d <= maxDistance && (!any || d < hitInfo.distance))
					{
						any = true;
						hitInfo = new RaycastHit { collider = col, distance = d };
					}
				}
			}
			return any;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		// The first active, enabled camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (var go in StandIn.Loop.Objects())
				{
					var cam = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && cam != null && cam.enabled) return cam;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
			float x = (position.x / Screen.width * 2 - 1) * tan * aspect, y = (position.y / Screen.height * 2 - 1) * tan;
			// The ray starts at the camera's position and spans the whole Screen, unlike Unity,
			// where the ray starts on the near clip plane and follows the camera's own viewport.
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
			if (Math.Abs(l.z) < 1e-6f) l.z = 1e-6f;
			return new Vector3((l.x / l.z / (tan * aspect) + 1) / 2 * Screen.width, (l.y / l.z / tan + 1) / 2 * Screen.height, l.z);
		}
	}
}
