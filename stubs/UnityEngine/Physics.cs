// Stand-in for the Unity engine's physics, kept plain: every collider is an axis-aligned box.
// Colliders, CharacterController, Rigidbody, NavMeshAgent, Physics.Raycast/Linecast and layers.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 Size => new Vector3(1, 1, 1);
		internal virtual Vector3 Center => Vector3.zero;

		internal Vector3 WorldCenter => transform.position + transform.rotation * Vector3.Scale(transform.lossyScale, Center);
		/// <summary>
		/// The box ignores rotation and stays axis-aligned in world space, unlike Unity's box
		/// collider, which turns with its object.
		/// </summary>
		internal Vector3 HalfSize
		{
			get
			{
				Vector3 s = Vector3.Scale(transform.lossyScale, Size);
				return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
			}
		}

		internal bool Live => !destroyed && enabled && go.inScene && go.activeInHierarchy;

		internal static bool Overlap(Vector3 ac, Vector3 ah, Vector3 bc, Vector3 bh)
		{
			const float eps = 1e-4f;
			for (int i = 0; i < 3; i++)
				if (Math.Abs(ac[i] - bc[i]) >= ah[i] + bh[i] - eps) return false;
			return true;
		}

		internal bool Overlaps(Collider o) => Overlap(WorldCenter, HalfSize, o.WorldCenter, o.HalfSize);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		internal override Vector3 Size => size;
		internal override Vector3 Center => center;
	}

	public class Collision { }

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2f;
		public Vector3 center;
		[NonSerialized] bool grounded;
		internal override Vector3 Size => new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2);
		internal override Vector3 Center => center;

		public bool isGrounded => grounded;

		// Moves axis by axis; a non-trigger box stops the move a small skin short of it (one a hair
		// inside comes back out), as the engine's skin width does: it rests on a surface, not in it.
		const float Skin = 1e-4f;
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 c = WorldCenter, h = HalfSize, offset = transform.position - c;
			var flags = CollisionFlags.None;
			for (int axis = 0; axis < 3; axis++)
			{
				float d = motion[axis];
				if (d == 0) continue;
				bool blocked = false;
				foreach (Collider o in Engine.Colliders())
				{
					if (o.isTrigger || Engine.SameBody(this, o)) continue;
					Vector3 oc = o.WorldCenter, oh = o.HalfSize, to = c;
					to[axis] += d;
					if (Overlap(c, h, oc, oh) || !Overlap(to, h, oc, oh)) continue;
					blocked = true;
					d = d > 0 ? Math.Min(d, oc[axis] - oh[axis] - h[axis] - Skin - c[axis])
						: Math.Max(d, oc[axis] + oh[axis] + h[axis] + Skin - c[axis]);
				}
				c[axis] += d;
				if (blocked) flags |= axis != 1 ? CollisionFlags.Sides : motion.y < 0 ? CollisionFlags.Below : CollisionFlags.Above;
			}
			transform.position = c + offset;
			grounded = (flags & CollisionFlags.Below) != 0;
			return flags;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// This applies gravity and velocity only, so the body passes through colliders, unlike
		/// Unity's Rigidbody.
		/// </summary>
		internal void Step(float dt)
		{
			velocity = velocity + Physics.gravity * dt;
			transform.position = transform.position + velocity * dt;
		}
	}

	// In the engine version the scripts were written for, NavMeshAgent lives in UnityEngine.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		[NonSerialized] Vector3? destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		/// <summary>
		/// The agent moves in a straight line at full speed, unlike Unity's agent, which follows a
		/// NavMesh path and accelerates.
		/// </summary>
		internal void Step(float dt)
		{
			if (destination.HasValue) transform.position = Vector3.MoveTowards(transform.position, destination.Value, speed * dt);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Transform transform;
		/// <summary>
		/// This is internal here, so scripts cannot read it, whereas Unity's RaycastHit.distance is
		/// public.
		/// </summary>
		internal float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// This is internal and fixed, whereas Unity's Physics.gravity is public and settable.
		/// </summary>
		internal static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
		const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) =>
			Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) =>
			Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);

		// The nearest box on the mask's layers, skipping boxes the ray starts inside.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default;
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (Collider col in Engine.Colliders())
			{
				if ((layerMask & (1 << col.gameObject.layer)) == 0) continue;
				Vector3 c = col.WorldCenter, h = col.HalfSize, normal = Vector3.zero;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float lo = c[i] - h[i], hi = c[i] + h[i];
					if (Math.Abs(dir[i]) < 1e-8f) { miss = origin[i] <= lo || origin[i] >= hi; continue; }
					float t1 = (lo - origin[i]) / dir[i], t2 = (hi - origin[i]) / dir[i];
					if (t1 > t2) (t1, t2) = (t2, t1);
					if (t1 > near) { near = t1; normal = Vector3.zero; normal[i] = dir[i] > 0 ? -1 : 1; }
					far = Math.Min(far, t2);
					miss = near > far;
				}
				if (miss || near < 0 || near > best) continue;
				best = near;
				found = true;
				hitInfo = new RaycastHit { point = origin + dir * near, normal = normal, transform = col.transform, distance = near };
			}
			return found;
		}
	}

	public static class LayerMask
	{
		static Dictionary<string, int> layers;

		// The engine's built-in layers and the project's own, read from the project's layers.txt.
		public static int NameToLayer(string layerName)
		{
			if (layers == null)
			{
				var table = new Dictionary<string, int> { ["Default"] = 0, ["TransparentFX"] = 1, ["Ignore Raycast"] = 2, ["Water"] = 4, ["UI"] = 5 };
				string file = Path.Combine(AppContext.BaseDirectory, "layers.txt");
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] p = line.Split(' ', 2);
						if (p.Length == 2 && int.TryParse(p[0], out int n)) table[p[1].Trim()] = n;
					}
				layers = table;
			}
			return layers.TryGetValue(layerName, out int layer) ? layer : -1;
		}
	}
}
