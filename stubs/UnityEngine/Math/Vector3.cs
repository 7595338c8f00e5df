// Stand-in for UnityEngine.Vector3: real 3D vector math as Unity defines it (left-handed, degrees).
using System;
using System.Globalization;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	[Serializable]
	public partial struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			z = 0f;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 down => new Vector3(0f, -1f, 0f);
		public static Vector3 left => new Vector3(-1f, 0f, 0f);
		public static Vector3 right => new Vector3(1f, 0f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		[JsonIgnore]
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		[JsonIgnore]
		public float sqrMagnitude => x * x + y * y + z * z;

		[JsonIgnore]
		public Vector3 normalized => Normalize(this);

		public void Normalize()
		{
			this = Normalize(this);
		}

		public static Vector3 Normalize(Vector3 value)
		{
			float mag = value.magnitude;
			return mag > 1E-05f ? value / mag : zero;
		}

		public static float Dot(Vector3 lhs, Vector3 rhs) => lhs.x * rhs.x + lhs.y * rhs.y + lhs.z * rhs.z;

		public static Vector3 Cross(Vector3 lhs, Vector3 rhs) =>
			new Vector3(lhs.y * rhs.z - lhs.z * rhs.y, lhs.z * rhs.x - lhs.x * rhs.z, lhs.x * rhs.y - lhs.y * rhs.x);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static float SqrMagnitude(Vector3 vector) => vector.sqrMagnitude;

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toVector = target - current;
			float dist = toVector.magnitude;
			if (dist <= maxDistanceDelta || dist == 0f)
			{
				return target;
			}
			return current + toVector / dist * maxDistanceDelta;
		}

		public static Vector3 Project(Vector3 vector, Vector3 onNormal)
		{
			float sqrMag = Dot(onNormal, onNormal);
			if (sqrMag < float.Epsilon)
			{
				return zero;
			}
			return onNormal * (Dot(vector, onNormal) / sqrMag);
		}

		public static Vector3 ProjectOnPlane(Vector3 vector, Vector3 planeNormal)
		{
			float sqrMag = Dot(planeNormal, planeNormal);
			if (sqrMag < float.Epsilon)
			{
				return vector;
			}
			return vector - planeNormal * (Dot(vector, planeNormal) / sqrMag);
		}

		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			float aMag = a.magnitude, bMag = b.magnitude;
			if (aMag < 1E-06f || bMag < 1E-06f)
			{
				return Lerp(a, b, t);
			}
			float mag = aMag + (bMag - aMag) * t;
			float dot = Dot(a, b) / (aMag * bMag);
			if (dot > 1f - 1E-06f)
			{
				return Lerp(a, b, t);
			}
			Vector3 aNorm = a / aMag;
			Vector3 axis;
			float angle;
			if (dot < -1f + 1E-06f)
			{
				axis = OrthoNormal(aNorm);
				angle = Mathf.PI * t;
			}
			else
			{
				axis = Normalize(Cross(a, b));
				angle = (float)Math.Acos(dot) * t;
			}
			return Quaternion.FromAxisAngle(axis, angle) * aNorm * mag;
		}

		internal static Vector3 OrthoNormal(Vector3 n)
		{
			Vector3 other = Math.Abs(n.x) < 0.9f ? right : up;
			return Normalize(Cross(n, other));
		}

		/// <summary>
		/// Unity makes Min and Max public; here only code in this assembly can call them.
		/// </summary>
		internal static Vector3 Min(Vector3 a, Vector3 b) => new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
		internal static Vector3 Max(Vector3 a, Vector3 b) => new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static bool operator ==(Vector3 lhs, Vector3 rhs) => (lhs - rhs).sqrMagnitude < 9.99999944E-11f;
		public static bool operator !=(Vector3 lhs, Vector3 rhs) => !(lhs == rhs);

		/// <summary>
		/// A vector with a NaN component equals its own copy here, as float.Equals matches NaN with
		/// NaN; Unity compares the components with ==, so there it does not.
		/// </summary>
		public override bool Equals(object other) => other is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		/// <summary>
		/// The hash values differ from Unity's, which combines the component hashes with shifts and
		/// XOR.
		/// </summary>
		public override int GetHashCode() => HashCode.Combine(x, y, z);

		public override string ToString() => ToString("F2");

		public string ToString(string format)
		{
			if (string.IsNullOrEmpty(format))
			{
				format = "F2";
			}
			NumberFormatInfo n = CultureInfo.InvariantCulture.NumberFormat;
			return "(" + x.ToString(format, n) + ", " + y.ToString(format, n) + ", " + z.ToString(format, n) + ")";
		}
	}
}
