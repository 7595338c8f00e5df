// Stand-in for UnityEngine.Ray: an origin and a normalized direction.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Ray
	{
		Vector3 m_Origin;
		Vector3 m_Direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			m_Origin = origin;
			m_Direction = direction.normalized;
		}

		internal Vector3 Origin => m_Origin;

		internal Vector3 Direction => m_Direction;

		public override string ToString() => "Origin: " + m_Origin + ", Dir: " + m_Direction;
	}
}
