// Stand-in for the Unity engine (UnityEngine): simple physics (collider shapes, triggers, collisions, raycasts, CharacterController, Rigidbody, joints)
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	[Flags]
	public enum CollisionFlags
	{
		None = 0,
		Sides = 1,
		Above = 2,
		Below = 4
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }
		/// <summary>
		/// Always the collider's own transform in this stub. Unity instead gives the transform of
		/// the attached Rigidbody when the collider has one.
		/// </summary>
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
		public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public class ControllerColliderHit
	{
		public CharacterController controller { get; internal set; }
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
		public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Vector3 moveDirection { get; internal set; }
	}

	// A collider's shape in world space: a core (a point, a segment or a box) inflated by a radius.
	internal struct Shape
	{
		internal const int Point = 0, Segment = 1, Box = 2;

		internal int kind;
		internal Vector3 a;
		internal Vector3 b;
		internal Vector3 axisX, axisY, axisZ;
		internal Vector3 half;
		internal float radius;

		internal Vector3 Center { get { return kind == Segment ? (a + b) * 0.5f : a; } }

		internal Vector3 ClosestOnCore(Vector3 p)
		{
			if (kind == Point) return a;
			if (kind == Segment)
			{
				Vector3 ab = b - a;
				float len2 = ab.sqrMagnitude;
				if (len2 < 1E-12f) return a;
				float t = Mathf.Clamp01(Vector3.Dot(p - a, ab) / len2);
				return a + ab * t;
			}
			Vector3 d = p - a;
			float x = Mathf.Clamp(Vector3.Dot(d, axisX), -half.x, half.x);
			float y = Mathf.Clamp(Vector3.Dot(d, axisY), -half.y, half.y);
			float z = Mathf.Clamp(Vector3.Dot(d, axisZ), -half.z, half.z);
			return a + axisX * x + axisY * y + axisZ * z;
		}

		// Signed distance from p to the surface (negative inside).
		internal float Distance(Vector3 p)
		{
			if (kind == Box && radius <= 0f)
			{
				Vector3 d = p - a;
				float ex = Mathf.Abs(Vector3.Dot(d, axisX)) - half.x;
				float ey = Mathf.Abs(Vector3.Dot(d, axisY)) - half.y;
				float ez = Mathf.Abs(Vector3.Dot(d, axisZ)) - half.z;
				float outside = new Vector3(Mathf.Max(ex, 0f), Mathf.Max(ey, 0f), Mathf.Max(ez, 0f)).magnitude;
				return outside + Mathf.Min(Mathf.Max(ex, Mathf.Max(ey, ez)), 0f);
			}
			return (p - ClosestOnCore(p)).magnitude - radius;
		}

		// Outward normal at a point on (or near) the surface.
		internal Vector3 NormalAt(Vector3 p)
		{
			Vector3 c = ClosestOnCore(p);
			if (radius > 1E-03f || kind != Box)
			{
				Vector3 n = p - c;
				return n.sqrMagnitude > 1E-12f ? n.normalized : Vector3.up;
			}
			Vector3 d = p - a;
			float dx = Vector3.Dot(d, axisX), dy = Vector3.Dot(d, axisY), dz = Vector3.Dot(d, axisZ);
			float ex = Mathf.Abs(dx) - half.x, ey = Mathf.Abs(dy) - half.y, ez = Mathf.Abs(dz) - half.z;
			if (ex >= ey && ex >= ez) return axisX * Mathf.Sign(dx);
			if (ey >= ez) return axisY * Mathf.Sign(dy);
			return axisZ * Mathf.Sign(dz);
		}

		internal Bounds Aabb()
		{
			Vector3 ext;
			if (kind == Box)
				ext = Abs(axisX) * half.x + Abs(axisY) * half.y + Abs(axisZ) * half.z;
			else
				ext = Abs(b - a) * 0.5f;
			ext += Vector3.one * radius;
			return new Bounds(Center, ext * 2f);
		}

		static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }

		// Closest points of two cores, by alternating projections (exact for points, converging for segments and boxes).
		internal static float CoreDistance(Shape s1, Shape s2, out Vector3 p1, out Vector3 p2)
		{
			p1 = s1.Center;
			p2 = s2.ClosestOnCore(p1);
			for (int i = 0; i < 24; i++)
			{
				Vector3 next1 = s1.ClosestOnCore(p2);
				Vector3 next2 = s2.ClosestOnCore(next1);
				bool settled = (next1 - p1).sqrMagnitude < 1E-12f && (next2 - p2).sqrMagnitude < 1E-12f;
				p1 = next1;
				p2 = next2;
				if (settled) break;
			}
			return (p1 - p2).magnitude;
		}

		// How far s1 has gone into s2 and the direction that takes it out (from s2 towards s1); false when apart.
		internal static bool Penetration(Shape s1, Shape s2, out Vector3 normal, out float depth, out Vector3 contact)
		{
			Vector3 p1, p2;
			float dist = CoreDistance(s1, s2, out p1, out p2);
			depth = s1.radius + s2.radius - dist;
			contact = p2;
			normal = Vector3.up;
			if (depth <= 0f) return false;
			if (dist > 1E-05f)
			{
				normal = (p1 - p2) / dist;
				contact = p2 + normal * s2.radius;
				return true;
			}
			// The cores meet: leave a box across its nearest face.
			if (s2.kind == Box)
			{
				float inside;
				normal = s2.NearestFace(p1, out inside);
				depth = s1.radius + s2.radius + inside;
			}
			else if (s1.kind == Box)
			{
				float inside;
				normal = -s1.NearestFace(p2, out inside);
				depth = s1.radius + s2.radius + inside;
			}
			return true;
		}

		// The outward normal of the box face nearest to a point inside it, and the point's depth below that face.
		Vector3 NearestFace(Vector3 p, out float inside)
		{
			Vector3 d = p - a;
			float dx = Vector3.Dot(d, axisX), dy = Vector3.Dot(d, axisY), dz = Vector3.Dot(d, axisZ);
			float ix = half.x - Mathf.Abs(dx), iy = half.y - Mathf.Abs(dy), iz = half.z - Mathf.Abs(dz);
			if (ix <= iy && ix <= iz)
			{
				inside = ix;
				return axisX * Mathf.Sign(dx);
			}
			if (iy <= iz)
			{
				inside = iy;
				return axisY * Mathf.Sign(dy);
			}
			inside = iz;
			return axisZ * Mathf.Sign(dz);
		}

		internal static bool Overlap(Shape s1, Shape s2)
		{
			Vector3 p1, p2;
			return CoreDistance(s1, s2, out p1, out p2) <= s1.radius + s2.radius + 1E-04f;
		}

		// First point where a ray (inflated by castRadius) meets the surface, by sphere tracing. No hit from inside.
		internal bool Cast(Vector3 origin, Vector3 direction, float maxDistance, float castRadius, out float distance, out Vector3 normal)
		{
			Shape inflated = this;
			inflated.radius += castRadius;
			distance = 0f;
			normal = Vector3.zero;
			float t = 0f;
			if (inflated.Distance(origin) <= 0f) return false;
			for (int i = 0; i < 256; i++)
			{
				Vector3 p = origin + direction * t;
				float d = inflated.Distance(p);
				if (d < 1E-04f)
				{
					distance = t;
					normal = inflated.NormalAt(p);
					return true;
				}
				t += d;
				if (t > maxDistance || t > 1E+06f || float.IsNaN(t)) return false;
			}
			return false;
		}
	}

	public class Collider : Component
	{
		bool enabledFlag = true;
		public bool isTrigger;

		public bool enabled
		{
			get { return enabledFlag; }
			set { enabledFlag = value; }
		}

		// The Rigidbody on this object or the nearest parent.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		internal virtual Shape GetShape()
		{
			Shape s = new Shape();
			s.kind = Shape.Point;
			s.a = transform.position;
			return s;
		}

		internal bool Active { get { return enabledFlag && !destroyed && gameObject.IsLive; } }

		public Bounds bounds { get { return GetShape().Aabb(); } }

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float d;
			Vector3 n;
			if (!Active || !GetShape().Cast(ray.origin, ray.direction, distance, 0f, out d, out n)) return false;
			hitInfo = Physics.MakeHit(this, ray.origin + ray.direction * d, n, d);
			return true;
		}

		internal static float MaxAbs(float a, float b) { return Mathf.Max(Mathf.Abs(a), Mathf.Abs(b)); }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override Shape GetShape()
		{
			Vector3 s = transform.lossyScale;
			Shape shape = new Shape();
			shape.kind = Shape.Point;
			shape.a = transform.TransformPoint(center);
			shape.radius = radius * MaxAbs(s.x, MaxAbs(s.y, s.z));
			return shape;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Shape GetShape()
		{
			Vector3 s = transform.lossyScale;
			Quaternion r = transform.rotation;
			Shape shape = new Shape();
			shape.kind = Shape.Box;
			shape.a = transform.TransformPoint(center);
			shape.axisX = r * Vector3.right;
			shape.axisY = r * Vector3.up;
			shape.axisZ = r * Vector3.forward;
			shape.half = new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)) * 0.5f;
			return shape;
		}
	}

	// Without mesh data, a mesh collider is the unit box of its object (scaled, rotated).
	public class MeshCollider : Collider
	{
		internal override Shape GetShape()
		{
			Vector3 s = transform.lossyScale;
			Quaternion r = transform.rotation;
			Shape shape = new Shape();
			shape.kind = Shape.Box;
			shape.a = transform.position;
			shape.axisX = r * Vector3.right;
			shape.axisY = r * Vector3.up;
			shape.axisZ = r * Vector3.forward;
			shape.half = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) * 0.5f;
			return shape;
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		public int direction = 1;

		internal override Shape GetShape() { return Capsule(transform, center, radius, height, direction); }

		internal static Shape Capsule(Transform t, Vector3 center, float radius, float height, int direction)
		{
			Vector3 s = t.lossyScale;
			Vector3 axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
			float along = direction == 0 ? Mathf.Abs(s.x) : direction == 2 ? Mathf.Abs(s.z) : Mathf.Abs(s.y);
			float across = direction == 0 ? MaxAbs(s.y, s.z) : direction == 2 ? MaxAbs(s.x, s.y) : MaxAbs(s.x, s.z);
			Shape shape = new Shape();
			shape.kind = Shape.Segment;
			shape.radius = radius * across;
			float halfSegment = Mathf.Max(0f, height * along * 0.5f - shape.radius);
			Vector3 c = t.TransformPoint(center);
			Vector3 worldAxis = t.rotation * axis;
			shape.a = c - worldAxis * halfSegment;
			shape.b = c + worldAxis * halfSegment;
			return shape;
		}
	}

	// An upright capsule moved by Move/SimpleMove. It slides out of the solid colliders it runs into, and stands on
	// the plane y = 0 when it comes down onto it with no collider below (scenes are not written, so there may be no floor).
	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public float height = 2f;
		public Vector3 center;
		public float skinWidth = 0.08f;
		[NonSerialized] CollisionFlags flags;
		[NonSerialized] Vector3 currentVelocity;
		[NonSerialized] float fallSpeed;

		public bool isGrounded { get { return (flags & CollisionFlags.Below) != 0; } }
		public Vector3 velocity { get { return currentVelocity; } }
		public CollisionFlags collisionFlags { get { return flags; } }

		internal override Shape GetShape() { return CapsuleCollider.Capsule(transform, center, radius, height, 1); }

		float Bottom(Shape s) { return Mathf.Min(s.a.y, s.b.y) - s.radius; }

		// A collider of this character's own hierarchy (its model, hit boxes...) does not block it.
		bool Own(Collider other)
		{
			for (Transform t = other.transform; t != null; t = t.parent)
				if (t == (object)transform) return true;
			return false;
		}

		public CollisionFlags Move(Vector3 motion)
		{
			Transform t = transform;
			Vector3 start = t.position;
			float startBottom = Bottom(GetShape());
			t.position = start + motion;
			flags = CollisionFlags.None;
			List<ControllerColliderHit> hits = new List<ControllerColliderHit>();

			for (int pass = 0; pass < 3; pass++)
			{
				bool moved = false;
				foreach (Collider other in Physics.ActiveColliders())
				{
					if (other.isTrigger || Own(other)) continue;
					Shape me = GetShape(), them = other.GetShape();
					if (!me.Aabb().Intersects(them.Aabb())) continue;
					Vector3 normal, contact;
					float depth;
					if (!Shape.Penetration(me, them, out normal, out depth, out contact)) continue;
					t.position += normal * (depth + 1E-04f);
					moved = true;
					if (normal.y > 0.7f) flags |= CollisionFlags.Below;
					else if (normal.y < -0.7f) flags |= CollisionFlags.Above;
					else flags |= CollisionFlags.Sides;
					if (pass == 0)
					{
						ControllerColliderHit hit = new ControllerColliderHit();
						hit.controller = this;
						hit.collider = other;
						hit.point = contact;
						hit.normal = normal;
						hit.moveDirection = motion.normalized;
						hits.Add(hit);
					}
				}
				if (!moved) break;
			}

			if ((flags & CollisionFlags.Below) == 0)
			{
				Shape me = GetShape();
				float bottom = Bottom(me);
				if (bottom < 0f && startBottom >= -1E-03f)
				{
					t.position += Vector3.up * -bottom;
					flags |= CollisionFlags.Below;
				}
				else if (bottom <= 1E-03f && startBottom >= -1E-03f)
					flags |= CollisionFlags.Below;
				else
				{
					me.a += Vector3.down * skinWidth;
					me.b += Vector3.down * skinWidth;
					foreach (Collider other in Physics.ActiveColliders())
					{
						if (other.isTrigger || Own(other)) continue;
						if (Shape.Overlap(me, other.GetShape()))
						{
							flags |= CollisionFlags.Below;
							break;
						}
					}
				}
			}

			float dt = Time.deltaTime;
			currentVelocity = dt > 0f ? (t.position - start) / dt : Vector3.zero;
			foreach (ControllerColliderHit hit in hits)
				Messages.SendToObject(gameObject, "OnControllerColliderHit", hit);
			return flags;
		}

		// Moves at `speed` (y ignored) with gravity; true when grounded.
		public bool SimpleMove(Vector3 speed)
		{
			float dt = Time.deltaTime;
			if (isGrounded) fallSpeed = 0f;
			fallSpeed += Physics.gravity.y * dt;
			Move(new Vector3(speed.x, fallSpeed, speed.z) * dt);
			if (isGrounded) fallSpeed = 0f;
			return isGrounded;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float maxAngularVelocity = 7f;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		[NonSerialized] bool sleeping;
		[NonSerialized] Vector3 pendingVelocity, pendingAngularVelocity;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }

		// Force and Acceleration act over one physics step, Impulse and VelocityChange at once; as in Unity, all are
		// applied at the next physics step (setting velocity meanwhile does not cancel them).
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			sleeping = false;
			pendingVelocity += VelocityChange(force, mode);
		}

		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force), ForceMode.Force); }
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }

		public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }

		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			if (isKinematic) return;
			sleeping = false;
			pendingAngularVelocity += VelocityChange(torque, mode);
		}

		Vector3 VelocityChange(Vector3 v, ForceMode mode)
		{
			float m = mass > 0f ? mass : 1f;
			switch (mode)
			{
				case ForceMode.Force: return v / m * Time.fixedDeltaTime;
				case ForceMode.Acceleration: return v * Time.fixedDeltaTime;
				case ForceMode.Impulse: return v / m;
				default: return v;
			}
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			AddExplosionForce(explosionForce, explosionPosition, explosionRadius, 0f, ForceMode.Force);
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			AddExplosionForce(explosionForce, explosionPosition, explosionRadius, upwardsModifier, ForceMode.Force);
		}

		// Away from the explosion (moved down by upwardsModifier), falling off linearly to zero at the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			Vector3 delta = transform.position - from;
			float distance = (transform.position - explosionPosition).magnitude;
			if (explosionRadius > 0f && distance > explosionRadius) return;
			float scale = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
			Vector3 dir = delta.sqrMagnitude > 1E-10f ? delta.normalized : Vector3.up;
			AddForce(dir * explosionForce * scale, mode);
		}

		/// <summary>
		/// This stub sets the transform at once, whereas Unity moves the body during the next
		/// physics step.
		/// </summary>
		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
		public void Sleep() { sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; }

		internal void Integrate(float dt)
		{
			if (isKinematic || sleeping) { pendingVelocity = pendingAngularVelocity = Vector3.zero; return; }
			velocity += pendingVelocity;
			angularVelocity += pendingAngularVelocity;
			pendingVelocity = pendingAngularVelocity = Vector3.zero;
			if (useGravity) velocity += Physics.gravity * dt;
			if (drag > 0f) velocity *= Mathf.Max(0f, 1f - drag * dt);
			angularVelocity = Vector3.ClampMagnitude(angularVelocity, maxAngularVelocity);
			Vector3 step = velocity * dt;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) step.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) step.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) step.z = 0f;
			Transform t = transform;
			t.position += step;
			// Here any single rotation-freeze flag stops all rotation, because the test is against
			// the whole FreezeRotation mask. Unity freezes each axis on its own, so
			// FreezeRotationY alone would still let X and Z turn there.
			if ((constraints & RigidbodyConstraints.FreezeRotation) == 0 && angularVelocity.sqrMagnitude > 1E-12f)
				t.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * t.rotation;
		}
	}

	public struct JointMotor
	{
		public float targetVelocity;
		public float force;
	}

	public struct JointLimits
	{
		public float min;
		public float max;
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	/// <summary>
	/// This stub holds fields only: it never ties the object to connectedBody and never breaks at
	/// breakForce or breakTorque. A Unity joint constrains the two bodies and breaks once those
	/// limits are passed.
	/// </summary>
	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = Mathf.Infinity;
		public float breakTorque = Mathf.Infinity;
	}

	public class HingeJoint : Joint
	{
		public bool useMotor;
		public JointMotor motor;
		public bool useLimits;
		public JointLimits limits;
		public bool useSpring;
		public JointSpring spring;
		/// <summary>
		/// Fixed at zero here, as is velocity below. Unity reports the hinge's current angle in
		/// degrees and its current angular velocity.
		/// </summary>
		public float angle { get { return 0f; } }
		public float velocity { get { return 0f; } }
	}

	// Queries against the active colliders of the scene, and the fixed step: rigidbodies integrated and pushed out of
	// solid colliders, then trigger and collision messages from the overlaps (enter, stay, exit).
	public static class Physics
	{
		// Unity's default query mask: every layer but "Ignore Raycast" (2).
		const int DefaultRaycastLayers = -5;
		const int AllLayers = -1;

		/// <summary>
		/// Internal here, so scripts can neither read nor set it. Unity exposes Physics.gravity as
		/// a public property.
		/// </summary>
		internal static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		static Dictionary<long, Contact> contacts = new Dictionary<long, Contact>();

		class Contact
		{
			public Collider a;
			public Collider b;
			public bool trigger;
		}

		internal static List<Collider> ActiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				if (!go.IsLive) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col != null && col.Active) list.Add(col);
				}
			}
			return list;
		}

		static long PairKey(Collider a, Collider b)
		{
			int x = a.GetInstanceID(), y = b.GetInstanceID();
			if (x > y) { int s = x; x = y; y = s; }
			return ((long)x << 32) | (uint)y;
		}

		internal static void Reset()
		{
			contacts.Clear();
			gravity = new Vector3(0f, -9.81f, 0f);
		}

		internal static RaycastHit MakeHit(Collider c, Vector3 point, Vector3 normal, float distance)
		{
			RaycastHit hit = new RaycastHit();
			hit.collider = c;
			hit.point = point;
			hit.normal = normal;
			hit.distance = distance;
			return hit;
		}

		static bool InMask(Collider c, int layerMask) { return (layerMask & (1 << c.gameObject.layer)) != 0; }

		// All hits along a ray, nearest first. castRadius > 0 sweeps a sphere (hit point on the collider's surface).
		static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float distance, int layerMask, float castRadius)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero) return hits;
			foreach (Collider c in ActiveColliders())
			{
				if (!InMask(c, layerMask)) continue;
				float d;
				Vector3 n;
				if (!c.GetShape().Cast(origin, dir, distance, castRadius, out d, out n)) continue;
				hits.Add(MakeHit(c, origin + dir * d - n * castRadius, n, d));
			}
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(origin, direction, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return Raycast(origin, direction, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) { return Cast(origin, direction, distance, layerMask, 0f).Count > 0; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers); }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			List<RaycastHit> hits = Cast(origin, direction, distance, layerMask, 0f);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}

		public static bool Raycast(Ray ray) { return Raycast(ray.origin, ray.direction, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float distance) { return Raycast(ray.origin, ray.direction, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float distance, int layerMask) { return Raycast(ray.origin, ray.direction, distance, layerMask); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray.origin, ray.direction, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask); }

		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray.origin, ray.direction, Mathf.Infinity, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float distance) { return RaycastAll(ray.origin, ray.direction, distance, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) { return RaycastAll(ray.origin, ray.direction, distance, layerMask); }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) { return RaycastAll(origin, direction, Mathf.Infinity, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance) { return RaycastAll(origin, direction, distance, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layerMask) { return Cast(origin, direction, distance, layerMask, 0f).ToArray(); }

		public static bool Linecast(Vector3 start, Vector3 end) { return Linecast(start, end, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { return Raycast(start, end - start, (end - start).magnitude, layerMask); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Linecast(start, end, out hitInfo, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask); }

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo) { return SphereCast(origin, radius, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance) { return SphereCast(origin, radius, direction, out hitInfo, distance, DefaultRaycastLayers); }

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			List<RaycastHit> hits = Cast(origin, direction, distance, layerMask, radius);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}

		public static bool SphereCast(Ray ray, float radius) { return SphereCast(ray, radius, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool SphereCast(Ray ray, float radius, float distance) { return SphereCast(ray, radius, distance, DefaultRaycastLayers); }
		public static bool SphereCast(Ray ray, float radius, float distance, int layerMask) { return Cast(ray.origin, ray.direction, distance, layerMask, radius).Count > 0; }
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo) { return SphereCast(ray.origin, radius, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance) { return SphereCast(ray.origin, radius, ray.direction, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance, int layerMask) { return SphereCast(ray.origin, radius, ray.direction, out hitInfo, distance, layerMask); }

		public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, AllLayers); }

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			Shape sphere = new Shape();
			sphere.kind = Shape.Point;
			sphere.a = position;
			sphere.radius = radius;
			List<Collider> found = new List<Collider>();
			foreach (Collider c in ActiveColliders())
				if (InMask(c, layerMask) && Shape.Overlap(sphere, c.GetShape())) found.Add(c);
			return found.ToArray();
		}

		public static bool CheckSphere(Vector3 position, float radius) { return CheckSphere(position, radius, DefaultRaycastLayers); }
		public static bool CheckSphere(Vector3 position, float radius, int layerMask) { return OverlapSphere(position, radius, layerMask).Length > 0; }

		// ---- The fixed step ----

		internal static void Simulate(float dt)
		{
			List<Collider> colliders = ActiveColliders();
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				if (!go.IsLive) continue;
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb == null || rb.isKinematic) continue;
				rb.Integrate(dt);
				Resolve(rb, colliders);
			}
			UpdateContacts(colliders);
		}

		// Pushes a moving body out of the solid colliders it entered and stops its velocity into them.
		static void Resolve(Rigidbody rb, List<Collider> colliders)
		{
			foreach (Collider mine in colliders)
			{
				if (mine.isTrigger || mine.attachedRigidbody != rb) continue;
				foreach (Collider other in colliders)
				{
					if (other.isTrigger || other is CharacterController || other.attachedRigidbody == rb) continue;
					Rigidbody otherBody = other.attachedRigidbody;
					// Only static or kinematic colliders push this body, so two non-kinematic
					// bodies pass through each other in this stub. Unity resolves contacts between
					// dynamic bodies as well.
					if (otherBody != null && !otherBody.isKinematic) continue;
					Shape a = mine.GetShape(), b = other.GetShape();
					if (!a.Aabb().Intersects(b.Aabb())) continue;
					Vector3 normal, contact;
					float depth;
					if (!Shape.Penetration(a, b, out normal, out depth, out contact)) continue;
					rb.transform.position += normal * depth;
					float into = Vector3.Dot(rb.velocity, normal);
					if (into < 0f) rb.velocity -= normal * into;
				}
			}
		}

		static bool HasBody(Collider c) { return c.attachedRigidbody != null || c is CharacterController; }

		static void UpdateContacts(List<Collider> colliders)
		{
			Dictionary<long, Contact> now = new Dictionary<long, Contact>();
			List<Bounds> boxes = new List<Bounds>();
			foreach (Collider c in colliders) boxes.Add(c.GetShape().Aabb());
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == (object)b.gameObject) continue;
					Rigidbody ra = a.attachedRigidbody, rbB = b.attachedRigidbody;
					if (ra != null && ra == rbB) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (trigger)
					{
						if (!HasBody(a) && !HasBody(b)) continue;
					}
					else
					{
						bool dynamicA = ra != null && !ra.isKinematic, dynamicB = rbB != null && !rbB.isKinematic;
						if (!dynamicA && !dynamicB) continue;
					}
					if (!boxes[i].Intersects(boxes[j])) continue;
					if (!Shape.Overlap(a.GetShape(), b.GetShape())) continue;
					Contact contact = new Contact();
					contact.a = a;
					contact.b = b;
					contact.trigger = trigger;
					now[PairKey(a, b)] = contact;
				}
			}

			Dictionary<long, Contact> before = contacts;
			contacts = now;
			foreach (KeyValuePair<long, Contact> pair in now)
			{
				Contact c = pair.Value;
				bool entered = !before.ContainsKey(pair.Key);
				if (c.trigger)
					SendTrigger(c.a, c.b, entered ? "OnTriggerEnter" : "OnTriggerStay");
				else
					SendCollision(c.a, c.b, entered ? "OnCollisionEnter" : "OnCollisionStay");
			}
			foreach (KeyValuePair<long, Contact> pair in before)
			{
				if (now.ContainsKey(pair.Key)) continue;
				Contact c = pair.Value;
				if (!c.a.Active || !c.b.Active) continue;
				if (c.trigger) SendTrigger(c.a, c.b, "OnTriggerExit");
				else SendCollision(c.a, c.b, "OnCollisionExit");
			}
		}

		// To each collider's object (and its rigidbody's object when that is another one), about the other collider.
		static void SendTrigger(Collider a, Collider b, string message)
		{
			SendTo(a, message, b);
			SendTo(b, message, a);
		}

		static void SendTo(Collider receiver, string message, object argument)
		{
			if (!receiver.Active) return;
			GameObject go = receiver.gameObject;
			Messages.SendToObject(go, message, argument);
			Rigidbody rb = receiver.attachedRigidbody;
			if (rb != null && rb.gameObject != (object)go) Messages.SendToObject(rb.gameObject, message, argument);
		}

		static void SendCollision(Collider a, Collider b, string message)
		{
			SendTo(a, message, MakeCollision(a, b));
			SendTo(b, message, MakeCollision(b, a));
		}

		static Collision MakeCollision(Collider self, Collider other)
		{
			Vector3 normal, contact;
			float depth;
			Shape.Penetration(self.GetShape(), other.GetShape(), out normal, out depth, out contact);
			ContactPoint cp = new ContactPoint();
			cp.point = contact;
			cp.normal = normal;
			Collision c = new Collision();
			c.collider = other;
			c.contacts = new ContactPoint[] { cp };
			Rigidbody rs = self.attachedRigidbody, ro = other.attachedRigidbody;
			c.relativeVelocity = (ro != null ? ro.velocity : Vector3.zero) - (rs != null ? rs.velocity : Vector3.zero);
			return c;
		}
	}
}
