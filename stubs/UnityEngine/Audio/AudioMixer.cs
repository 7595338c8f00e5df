// Stand-in for UnityEngine.Audio.AudioMixer and AudioMixerGroup: plain, keeps the exposed parameters set; nothing is mixed.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		private Dictionary<string, float> parameters;

		// An exposed parameter that was never set reads as 0 (dB).
		public bool GetFloat(string name, out float value)
		{
			if (parameters != null && name != null && parameters.TryGetValue(name, out value))
			{
				return true;
			}
			value = 0f;
			return false;
		}

		public bool SetFloat(string name, float value)
		{
			if (name == null)
			{
				return false;
			}
			(parameters ??= new Dictionary<string, float>())[name] = value;
			return true;
		}
	}

	public class AudioMixerGroup : Object
	{
	}
}
