// Stand-in for UnityEngine.Bounds: an axis-aligned box (centre and size).
using System;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	[Serializable]
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_Center = center;
			m_Extents = size * 0.5f;
		}

		public Vector3 center { get => m_Center; set => m_Center = value; }
		public Vector3 size { get => m_Extents * 2f; set => m_Extents = value * 0.5f; }

		[JsonIgnore]
		public Vector3 max
		{
			get => m_Center + m_Extents;
			set => SetMinMax(m_Center - m_Extents, value);
		}

		void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}

		public bool Contains(Vector3 point)
		{
			Vector3 min = m_Center - m_Extents, max = m_Center + m_Extents;
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y && point.z >= min.z && point.z <= max.z;
		}

		public void Encapsulate(Bounds bounds)
		{
			Vector3 min = Vector3.Min(m_Center - m_Extents, bounds.m_Center - bounds.m_Extents);
			Vector3 max = Vector3.Max(m_Center + m_Extents, bounds.m_Center + bounds.m_Extents);
			SetMinMax(min, max);
		}

		public override string ToString() => "Center: " + m_Center + ", Extents: " + m_Extents;
	}
}
