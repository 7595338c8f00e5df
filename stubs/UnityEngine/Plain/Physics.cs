// Stand-in for UnityEngine.Physics and its results: plain, there is no physics scene, so every cast and overlap hits nothing.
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

		public Collider collider => m_Collider;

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

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default;
			return false;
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
