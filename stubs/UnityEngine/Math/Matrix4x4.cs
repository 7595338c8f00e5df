// Stand-in for UnityEngine.Matrix4x4: real 4x4 transform math (column vectors, as Unity).
using System;
using System.Text.Json.Serialization;
using N = System.Numerics.Matrix4x4;

namespace UnityEngine
{
	[Serializable]
	public partial struct Matrix4x4
	{
		public float m00, m10, m20, m30;
		public float m01, m11, m21, m31;
		public float m02, m12, m22, m32;
		public float m03, m13, m23, m33;

		public static Matrix4x4 identity => new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f };

		[JsonIgnore]
		public Matrix4x4 inverse => N.Invert(ToNumerics(), out N result) ? FromNumerics(result) : default;

		N ToNumerics() => new N(m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33);

		static Matrix4x4 FromNumerics(N n) => new Matrix4x4
		{
			m00 = n.M11, m01 = n.M12, m02 = n.M13, m03 = n.M14,
			m10 = n.M21, m11 = n.M22, m12 = n.M23, m13 = n.M24,
			m20 = n.M31, m21 = n.M32, m22 = n.M33, m23 = n.M34,
			m30 = n.M41, m31 = n.M42, m32 = n.M43, m33 = n.M44,
		};

		public Vector3 MultiplyPoint3x4(Vector3 point) => new Vector3(
			m00 * point.x + m01 * point.y + m02 * point.z + m03,
			m10 * point.x + m11 * point.y + m12 * point.z + m13,
			m20 * point.x + m21 * point.y + m22 * point.z + m23);

		public Vector3 MultiplyVector(Vector3 vector) => new Vector3(
			m00 * vector.x + m01 * vector.y + m02 * vector.z,
			m10 * vector.x + m11 * vector.y + m12 * vector.z,
			m20 * vector.x + m21 * vector.y + m22 * vector.z);

		public static Matrix4x4 Scale(Vector3 vector) => new Matrix4x4 { m00 = vector.x, m11 = vector.y, m22 = vector.z, m33 = 1f };

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 cx = q * new Vector3(s.x, 0f, 0f), cy = q * new Vector3(0f, s.y, 0f), cz = q * new Vector3(0f, 0f, s.z);
			return new Matrix4x4
			{
				m00 = cx.x, m10 = cx.y, m20 = cx.z,
				m01 = cy.x, m11 = cy.y, m21 = cy.z,
				m02 = cz.x, m12 = cz.y, m22 = cz.z,
				m03 = pos.x, m13 = pos.y, m23 = pos.z, m33 = 1f,
			};
		}

		public static Matrix4x4 operator *(Matrix4x4 lhs, Matrix4x4 rhs) => FromNumerics(lhs.ToNumerics() * rhs.ToNumerics());

		public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture,
			"{0:F5}\t{1:F5}\t{2:F5}\t{3:F5}\n{4:F5}\t{5:F5}\t{6:F5}\t{7:F5}\n{8:F5}\t{9:F5}\t{10:F5}\t{11:F5}\n{12:F5}\t{13:F5}\t{14:F5}\t{15:F5}\n",
			m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33);
	}
}
