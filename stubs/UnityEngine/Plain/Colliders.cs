// Stand-in for UnityEngine.Collider and its kinds: plain, shapes and bounds from the transform; nothing collides.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		[SerializeField] private bool m_Enabled = true;
		[SerializeField] private bool m_IsTrigger;

		public bool enabled
		{
			get => m_Enabled;
			set => m_Enabled = value;
		}

		public bool isTrigger
		{
			get => m_IsTrigger;
			set => m_IsTrigger = value;
		}

		/// <summary>
		/// Computed even for a disabled collider or an inactive object; Unity gives empty bounds in
		/// those cases.
		/// </summary>
		public Bounds bounds => WorldBounds();

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			Bounds b = bounds;
			Vector3 half = b.size * 0.5f;
			Vector3 c = b.center;
			return new Vector3(
				Math.Clamp(position.x, c.x - half.x, c.x + half.x),
				Math.Clamp(position.y, c.y - half.y, c.y + half.y),
				Math.Clamp(position.z, c.z - half.z, c.z + half.z));
		}

		/// <summary>
		/// Always misses, with a default hitInfo, whatever the ray; Unity tests the ray against the
		/// collider's shape.
		/// </summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}

		internal virtual Bounds WorldBounds()
		{
			return PlainBounds.OfLocalBox(transform, new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(0.5f, 0.5f, 0.5f));
		}
	}

	public class BoxCollider : Collider
	{
		[SerializeField] private Vector3 m_Center;
		[SerializeField] private Vector3 m_Size = new Vector3(1f, 1f, 1f);

		internal override Bounds WorldBounds()
		{
			Vector3 half = m_Size * 0.5f;
			return PlainBounds.OfLocalBox(transform, m_Center - half, m_Center + half);
		}
	}

	public class SphereCollider : Collider
	{
		[SerializeField] private Vector3 m_Center;
		[SerializeField] private float m_Radius = 0.5f;

		public Vector3 center
		{
			get => m_Center;
			set => m_Center = value;
		}

		public float radius
		{
			get => m_Radius;
			set => m_Radius = value;
		}

		internal override Bounds WorldBounds()
		{
			Vector3 s = transform.lossyScale;
			float r = m_Radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			return new Bounds(transform.TransformPoint(m_Center), new Vector3(r, r, r) * 2f);
		}
	}

	public class MeshCollider : Collider
	{
		[SerializeField] private Mesh m_Mesh;
		[SerializeField] private bool m_Convex;

		public Mesh sharedMesh
		{
			get => m_Mesh;
			set => m_Mesh = value;
		}

		public bool convex
		{
			get => m_Convex;
			set => m_Convex = value;
		}

		internal override Bounds WorldBounds()
		{
			if (m_Mesh != null && m_Mesh.HasVertices)
			{
				return PlainBounds.OfPoints(transform, m_Mesh.VertexData);
			}
			return base.WorldBounds();
		}
	}

	public class CharacterController : Collider
	{
		[SerializeField] private Vector3 m_Center;
		[SerializeField] private float m_Height = 2f;
		[SerializeField] private float m_Radius = 0.5f;
		[SerializeField] private float m_SkinWidth = 0.08f;
		[SerializeField] private float m_SlopeLimit = 45f;
		[SerializeField] private float m_StepOffset = 0.3f;

		public Vector3 center
		{
			get => m_Center;
			set => m_Center = value;
		}

		public float height
		{
			get => m_Height;
			set => m_Height = value;
		}

		public float radius
		{
			get => m_Radius;
			set => m_Radius = value;
		}

		public float skinWidth
		{
			get => m_SkinWidth;
			set => m_SkinWidth = value;
		}

		public float slopeLimit
		{
			get => m_SlopeLimit;
			set => m_SlopeLimit = value;
		}

		public float stepOffset
		{
			get => m_StepOffset;
			set => m_StepOffset = value;
		}

		// No collisions: the transform moves by the whole motion.
		public CollisionFlags Move(Vector3 motion)
		{
			if (enabled && gameObject.activeInHierarchy)
			{
				transform.position = transform.position + motion;
			}
			return CollisionFlags.None;
		}

		internal override Bounds WorldBounds()
		{
			Vector3 s = transform.lossyScale;
			float r = m_Radius * Math.Max(Math.Abs(s.x), Math.Abs(s.z));
			float h = Math.Max(m_Height * Math.Abs(s.y) * 0.5f, r);
			return new Bounds(transform.TransformPoint(m_Center), new Vector3(r * 2f, h * 2f, r * 2f));
		}
	}

	internal static class PlainBounds
	{
		internal static Bounds OfLocalBox(Transform t, Vector3 min, Vector3 max)
		{
			var corners = new Vector3[8];
			for (int i = 0; i < 8; i++)
			{
				corners[i] = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
			}
			return OfPoints(t, corners);
		}

		internal static Bounds OfPoints(Transform t, Vector3[] localPoints)
		{
			if (localPoints.Length == 0)
			{
				return new Bounds(t.position, Vector3.zero);
			}
			float minX = float.PositiveInfinity, minY = float.PositiveInfinity, minZ = float.PositiveInfinity;
			float maxX = float.NegativeInfinity, maxY = float.NegativeInfinity, maxZ = float.NegativeInfinity;
			foreach (Vector3 local in localPoints)
			{
				Vector3 p = t.TransformPoint(local);
				minX = Math.Min(minX, p.x);
				minY = Math.Min(minY, p.y);
				minZ = Math.Min(minZ, p.z);
				maxX = Math.Max(maxX, p.x);
				maxY = Math.Max(maxY, p.y);
				maxZ = Math.Max(maxZ, p.z);
			}
			Vector3 lo = new Vector3(minX, minY, minZ);
			Vector3 hi = new Vector3(maxX, maxY, maxZ);
			return new Bounds((lo + hi) * 0.5f, hi - lo);
		}
	}
}
