// Stand-in for UnityEngine.Keyframe: one key of an AnimationCurve.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Keyframe
	{
		public Keyframe(float time, float value) : this(time, value, 0f, 0f)
		{
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}

		// Unity's own field names, which the serializer reads and writes.
		float m_Time, m_Value, m_InTangent, m_OutTangent;

		public float time { get => m_Time; set => m_Time = value; }
		public float value { get => m_Value; set => m_Value = value; }
		public float inTangent { get => m_InTangent; set => m_InTangent = value; }
		public float outTangent { get => m_OutTangent; set => m_OutTangent = value; }
	}
}
