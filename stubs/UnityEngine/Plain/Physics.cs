// Stand-in for UnityEngine.Physics and its results: plain, there is no physics scene, so every cast and overlap hits nothing,
// except a ray cast with a layer mask (the level editor's pointer), which hits the nearest collider's bounds.
using System;

namespace UnityEngine
{
	public enum QueryTriggerInteraction
	{
		Ignore = 1,
		Collide = 2,
	}

	public enum CollisionFlags
	{
		None = 0,
		Below = 4,
		CollidedBelow = 4,
	}

	public struct RaycastHit
	{
		private Collider m_Collider;
		private Vector3 m_Point;
		private Vector3 m_Normal;
		private float m_Distance;

		public Collider collider
		{
			get => m_Collider;
			internal set => m_Collider = value;
		}

		public Transform transform => m_Collider != null ? m_Collider.transform : null;

		public Vector3 normal
		{
			get => m_Normal;
			set => m_Normal = value;
		}

		public Vector3 point
		{
			get => m_Point;
			set => m_Point = value;
		}

		public float distance
		{
			get => m_Distance;
			set => m_Distance = value;
		}
	}

	public struct ContactPoint
	{
		private Vector3 m_Point;
		private Vector3 m_Normal;

		public Vector3 normal => m_Normal;

		public Vector3 point => m_Point;
	}

	public class Collision
	{
		private ContactPoint[] m_Contacts = new ContactPoint[0];
		private GameObject m_GameObject;

		public ContactPoint[] contacts => m_Contacts;

		public GameObject gameObject => m_GameObject;
	}

	public class ControllerColliderHit
	{
		private Collider m_Collider;
		private Vector3 m_Point;
		private Vector3 m_Normal;

		public Collider collider => m_Collider;

		public GameObject gameObject => m_Collider != null ? m_Collider.gameObject : null;

		public Vector3 normal => m_Normal;

		public Vector3 point => m_Point;
	}

	public static class Physics
	{
		private static Vector3 s_Gravity = new Vector3(0f, -9.81f, 0f);

		public static Vector3 gravity
		{
			get => s_Gravity;
			set => s_Gravity = value;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return new Collider[0];
		}

		public static RaycastHit[] RaycastAll(Ray ray)
		{
			return new RaycastHit[0];
		}

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
		{
			return new RaycastHit[0];
		}

		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance)
		{
			return new RaycastHit[0];
		}

		public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
		{
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			return false;
		}

		// The nearest enabled collider on an active object of a layer in the mask whose world bounds the ray enters
		// within maxDistance; a ray starting inside the bounds doesn't hit them, as with Unity's convex colliders.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default;
			bool hit = false;
			Vector3 origin = ray.Origin, direction = ray.Direction;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (GameObject go in StandIn.Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
					continue;
				foreach (Collider collider in go.GetComponents<Collider>())
				{
					if (!collider.enabled)
						continue;
					Bounds bounds = collider.bounds;
					// The world bounds box takes the place of the collider's shape, so a ray can
					// hit the empty corners of a sphere's or rotated box's bounds where Unity
					// would miss.
					Vector3 min = bounds.center - bounds.size * 0.5f, max = bounds.center + bounds.size * 0.5f;
					float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
					float enter = 0f, exit = maxDistance;
					int axis = -1;
					for (int i = 0; i < 3 && enter <= exit; i++)
					{
						if (Math.Abs(d[i]) < 1e-9f)
						{
							if (o[i] < lo[i] || o[i] > hi[i])
								exit = -1f;
							continue;
						}
						float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
						if (t1 > t2)
							(t1, t2) = (t2, t1);
						if (t1 >= enter)
						{
							enter = t1;
							axis = i;
						}
						exit = Math.Min(exit, t2);
					}
					if (axis < 0 || enter > exit || hit && enter >= hitInfo.distance)
						continue;
					float sign = d[axis] > 0f ? -1f : 1f;
					// The normal is the outward face of the bounds box on the axis where the ray
					// entered, so it is axis-aligned even for spheres, capsules or rotated
					// colliders, unlike Unity's surface normal.
					Vector3 normal = axis == 0 ? new Vector3(sign, 0f, 0f) : axis == 1 ? new Vector3(0f, sign, 0f) : new Vector3(0f, 0f, sign);
					hitInfo = new RaycastHit { collider = collider, point = origin + direction * enter, normal = normal, distance = enter };
					hit = true;
				}
			}
			return hit;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}

		public static int CapsuleCastNonAlloc(Vector3 point1, Vector3 point2, float radius, Vector3 direction, RaycastHit[] results, float maxDistance)
		{
			return 0;
		}

		public static int CapsuleCastNonAlloc(Vector3 point1, Vector3 point2, float radius, Vector3 direction, RaycastHit[] results, float maxDistance, int layerMask)
		{
			return 0;
		}

		public static int OverlapCapsuleNonAlloc(Vector3 point0, Vector3 point1, float radius, Collider[] results, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
		{
			return 0;
		}

		public static int SphereCastNonAlloc(Vector3 origin, float radius, Vector3 direction, RaycastHit[] results, float maxDistance)
		{
			return 0;
		}
	}
}
