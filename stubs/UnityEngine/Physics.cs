// Stand-in for the Unity engine: colliders and ray casts. Box colliders have real world bounds and
// Physics.RaycastAll hits them (ray against their axis-aligned bounds); there is no simulation.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		/// <summary>
		/// Any collider other than a box has zero-size bounds at its transform position in this
		/// stub, while Unity gives the world bounds of the collider's shape.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.lossyScale);
				// Rotation is ignored, so the box stays axis-aligned here; Unity's bounds enclose
				// the rotated box.
				return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
			}
		}
	}

	public sealed class MeshCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public sealed class BoxCollider2D : Collider2D
	{
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) { return RaycastAll(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			Vector3 dir = direction.normalized;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				float distance;
				// Hits are tested against the axis-aligned bounds and not the collider's shape. A
				// ray that starts inside a box hits it at distance 0 here, but Unity's ray casts
				// do not report that collider.
				if (IntersectBounds(c.bounds, origin, dir, out distance) && distance <= maxDistance)
					hits.Add(new RaycastHit { collider = c, distance = distance, point = origin + dir * distance });
			}
			return hits.ToArray();
		}

		/// <summary>Slab test of a ray against an axis-aligned box.</summary>
		static bool IntersectBounds(Bounds b, Vector3 origin, Vector3 dir, out float distance)
		{
			float tMin = 0f, tMax = float.PositiveInfinity;
			Vector3 min = b.min, max = b.max;
			for (int axis = 0; axis < 3; axis++)
			{
				if (Mathf.Abs(dir[axis]) < 1e-8f)
				{
					if (origin[axis] < min[axis] || origin[axis] > max[axis])
					{
						distance = 0f;
						return false;
					}
					continue;
				}
				float t1 = (min[axis] - origin[axis]) / dir[axis];
				float t2 = (max[axis] - origin[axis]) / dir[axis];
				if (t1 > t2)
				{
					float tmp = t1;
					t1 = t2;
					t2 = tmp;
				}
				tMin = Mathf.Max(tMin, t1);
				tMax = Mathf.Min(tMax, t2);
				if (tMin > tMax)
				{
					distance = 0f;
					return false;
				}
			}
			distance = tMin;
			return true;
		}
	}

	public static class Physics2D
	{
		/// <summary>No 2D shapes are simulated: nothing is hit.</summary>
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return new RaycastHit2D[0]; }
	}
}
