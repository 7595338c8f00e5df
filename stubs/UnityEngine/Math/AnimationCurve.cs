// Stand-in for UnityEngine.AnimationCurve: keys evaluated by Hermite interpolation, clamped at both ends.
using System;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	[Serializable]
	public class AnimationCurve
	{
		Keyframe[] m_Keys = new Keyframe[0];

		public AnimationCurve()
		{
		}

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public Keyframe[] keys
		{
			get => (Keyframe[])m_Keys.Clone();
			set
			{
				Keyframe[] sorted = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
				int[] order = new int[sorted.Length];
				for (int i = 0; i < order.Length; i++)
				{
					order[i] = i;
				}
				float[] times = Array.ConvertAll(sorted, k => k.time);
				Array.Sort(times, order);
				m_Keys = Array.ConvertAll(order, i => sorted[i]);
			}
		}

		[JsonIgnore]
		public int length => m_Keys.Length;

		public Keyframe this[int index] => m_Keys[index];

		/// <summary>
		/// Always clamps outside the key range; Unity also applies the curve's wrap modes, which
		/// this stub lacks.
		/// </summary>
		public float Evaluate(float time)
		{
			int n = m_Keys.Length;
			if (n == 0)
			{
				return 0f;
			}
			if (n == 1 || time <= m_Keys[0].time)
			{
				return m_Keys[0].value;
			}
			if (time >= m_Keys[n - 1].time)
			{
				return m_Keys[n - 1].value;
			}
			int i = 0;
			while (time >= m_Keys[i + 1].time)
			{
				i++;
			}
			Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
			float dt = k1.time - k0.time;
			if (dt <= 0f || float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
			{
				return k0.value;
			}
			float t = (time - k0.time) / dt, t2 = t * t, t3 = t2 * t;
			float m0 = k0.outTangent * dt, m1 = k1.inTangent * dt;
			return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * m0 + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * m1;
		}
	}
}
