// Stand-in for UnityEngine.Rigidbody: plain, no simulation; MoveRotation turns the transform.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		[SerializeField] private bool m_IsKinematic;

		public bool isKinematic
		{
			get => m_IsKinematic;
			set => m_IsKinematic = value;
		}

		public void MoveRotation(Quaternion rot)
		{
			transform.rotation = rot;
		}
	}
}
