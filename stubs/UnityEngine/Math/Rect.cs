// Stand-in for UnityEngine.Rect: a 2D rectangle (x, y, width, height) as Unity defines it.
using System;
using System.Globalization;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	[Serializable]
	public partial struct Rect
	{
		float m_XMin;
		float m_YMin;
		float m_Width;
		float m_Height;

		public Rect(float x, float y, float width, float height)
		{
			m_XMin = x;
			m_YMin = y;
			m_Width = width;
			m_Height = height;
		}

		public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y)
		{
		}

		public float x { get => m_XMin; set => m_XMin = value; }
		public float y { get => m_YMin; set => m_YMin = value; }
		public float width { get => m_Width; set => m_Width = value; }
		public float height { get => m_Height; set => m_Height = value; }

		[JsonIgnore]
		public Vector2 center
		{
			get => new Vector2(m_XMin + m_Width / 2f, m_YMin + m_Height / 2f);
			set
			{
				m_XMin = value.x - m_Width / 2f;
				m_YMin = value.y - m_Height / 2f;
			}
		}

		[JsonIgnore]
		public Vector2 min
		{
			get => new Vector2(m_XMin, m_YMin);
			set
			{
				float xMax = m_XMin + m_Width, yMax = m_YMin + m_Height;
				m_XMin = value.x;
				m_YMin = value.y;
				m_Width = xMax - m_XMin;
				m_Height = yMax - m_YMin;
			}
		}

		[JsonIgnore]
		public Vector2 size
		{
			get => new Vector2(m_Width, m_Height);
			set
			{
				m_Width = value.x;
				m_Height = value.y;
			}
		}

		public bool Contains(Vector2 point) => Inside(point.x, point.y);

		public bool Contains(Vector3 point) => Inside(point.x, point.y);

		bool Inside(float px, float py) =>
			px >= m_XMin && px < m_XMin + m_Width && py >= m_YMin && py < m_YMin + m_Height;

		public static bool operator ==(Rect lhs, Rect rhs) =>
			lhs.m_XMin == rhs.m_XMin && lhs.m_YMin == rhs.m_YMin && lhs.m_Width == rhs.m_Width && lhs.m_Height == rhs.m_Height;

		public static bool operator !=(Rect lhs, Rect rhs) => !(lhs == rhs);

		public override bool Equals(object other) => other is Rect r && this == r;
		public override int GetHashCode() => HashCode.Combine(m_XMin, m_YMin, m_Width, m_Height);

		public override string ToString() =>
			string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_XMin, m_YMin, m_Width, m_Height);
	}
}
