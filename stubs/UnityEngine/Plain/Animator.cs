// Stand-in for UnityEngine.Animator: plain, keeps the state played and the float parameters; nothing is evaluated.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorClipInfo
	{
		private AnimationClip m_Clip;

		internal AnimatorClipInfo(AnimationClip clip)
		{
			m_Clip = clip;
		}

		public AnimationClip clip => m_Clip;
	}

	public struct AnimatorStateInfo
	{
		private float m_NormalizedTime;

		internal AnimatorStateInfo(float normalizedTime)
		{
			m_NormalizedTime = normalizedTime;
		}

		public float normalizedTime => m_NormalizedTime;
	}

	public class Animator : Behaviour
	{
		private Dictionary<string, float> floats;
		private Animator floatsOwner;
		private string stateName = "";
		private float stateTime;
		private AnimationClip stateClip;

		public float GetFloat(string name)
		{
			if (floats != null && name != null && floats.TryGetValue(name, out float value))
			{
				return value;
			}
			return 0f;
		}

		public void SetFloat(string name, float value)
		{
			if (name == null)
			{
				return;
			}
			// A copy made by Instantiate starts with its own parameters.
			if (!ReferenceEquals(floatsOwner, this))
			{
				floats = floats == null ? new Dictionary<string, float>() : new Dictionary<string, float>(floats);
				floatsOwner = this;
			}
			floats[name] = value;
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			this.stateName = stateName ?? "";
			stateClip = null;
			if (!float.IsNegativeInfinity(normalizedTime))
			{
				stateTime = normalizedTime;
			}
		}

		/// <summary>
		/// The layer index is ignored and normalizedTime stays at what Play last set; in Unity it
		/// advances as the state plays.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(stateTime);
		}

		/// <summary>
		/// Gives one clip named after the played state, even for an unknown state; Unity returns
		/// the state's real clips.
		/// </summary>
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
		{
			if (stateClip == null)
			{
				stateClip = new AnimationClip();
				stateClip.name = stateName ?? "";
			}
			return new[] { new AnimatorClipInfo(stateClip) };
		}
	}
}
