// Stand-in for UnityEngine.AudioClip and AudioSource: plain, nothing is heard; play state and position follow the clock.
using UnityEngine.Audio;

namespace UnityEngine
{
	public enum AudioDataLoadState
	{
		Unloaded = 0,
		Failed = 3,
	}

	public enum AudioRolloffMode
	{
		Linear = 1,
	}

	// A clip of the stand-in holds no sound: no samples, so its length is 0.
	public class AudioClip : Object
	{
		private const AudioDataLoadState Loaded = (AudioDataLoadState)2;
		private bool loaded;

		public AudioDataLoadState loadState => loaded ? Loaded : AudioDataLoadState.Unloaded;

		public float length => samples / (float)frequency;

		public int channels => 1;

		public int frequency => 44100;

		public int samples => 0;

		public bool GetData(float[] data, int offsetSamples)
		{
			if (data != null)
			{
				System.Array.Clear(data);
			}
			return true;
		}

		public bool LoadAudioData()
		{
			loaded = true;
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		[SerializeField] private AudioClip m_audioClip;
		[SerializeField] private bool m_Loop;
		[SerializeField] private bool m_Mute;
		[SerializeField] private bool m_PlayOnAwake = true;
		[SerializeField] private float m_Volume = 1f;
		[SerializeField] private float m_Pitch = 1f;
		[SerializeField] private float m_SpatialBlend;
		[SerializeField] private float m_MinDistance = 1f;
		[SerializeField] private float m_MaxDistance = 500f;
		[SerializeField] private AudioRolloffMode m_RolloffMode;
		[SerializeField] private AudioMixerGroup m_OutputAudioMixerGroup;

		// Playback: position (seconds into the clip) at the moment the clock was read, while playing or paused.
		private bool playing;
		private bool paused;
		private float startPosition;
		private float startClock;

		public AudioClip clip
		{
			get => m_audioClip;
			set
			{
				if (!ReferenceEquals(m_audioClip, value))
				{
					Stop();
				}
				m_audioClip = value;
			}
		}

		public AudioMixerGroup outputAudioMixerGroup
		{
			get => m_OutputAudioMixerGroup;
			set => m_OutputAudioMixerGroup = value;
		}

		public AudioRolloffMode rolloffMode
		{
			get => m_RolloffMode;
			set => m_RolloffMode = value;
		}

		public bool loop
		{
			get => m_Loop;
			set
			{
				if (value != m_Loop && playing && !paused)
				{
					startPosition = RawPosition();
					startClock = Clock;
				}
				m_Loop = value;
			}
		}

		public bool mute
		{
			get => m_Mute;
			set => m_Mute = value;
		}

		public bool playOnAwake
		{
			get => m_PlayOnAwake;
			set => m_PlayOnAwake = value;
		}

		public float maxDistance
		{
			get => m_MaxDistance;
			set => m_MaxDistance = value;
		}

		public float minDistance
		{
			get => m_MinDistance;
			set => m_MinDistance = value;
		}

		public float pitch
		{
			get => m_Pitch;
			set
			{
				if (playing && !paused)
				{
					startPosition = RawPosition();
					startClock = Clock;
				}
				m_Pitch = value;
			}
		}

		public float spatialBlend
		{
			get => m_SpatialBlend;
			set => m_SpatialBlend = System.Math.Clamp(value, 0f, 1f);
		}

		public float volume
		{
			get => m_Volume;
			set => m_Volume = System.Math.Clamp(value, 0f, 1f);
		}

		public bool isPlaying
		{
			get
			{
				Settle();
				return playing && !paused;
			}
		}

		public float time
		{
			get
			{
				Settle();
				if (!playing)
				{
					return Wrap(startPosition);
				}
				return Wrap(paused ? startPosition : RawPosition());
			}
			set
			{
				Settle();
				startPosition = System.Math.Clamp(value, 0f, ClipLength);
				startClock = Clock;
			}
		}

		public int timeSamples
		{
			get => (int)(time * Frequency);
			set => time = value / (float)Frequency;
		}

		public void Play()
		{
			if (m_audioClip == null)
			{
				return;
			}
			Settle();
			if (!paused && startPosition >= ClipLength)
			{
				startPosition = 0f;
			}
			playing = true;
			paused = false;
			startClock = Clock;
		}

		public void Pause()
		{
			Settle();
			if (playing && !paused)
			{
				startPosition = Wrap(RawPosition());
				paused = true;
			}
		}

		public void UnPause()
		{
			Settle();
			if (playing && paused)
			{
				paused = false;
				startClock = Clock;
			}
		}

		public void Stop()
		{
			playing = false;
			paused = false;
			startPosition = 0f;
		}

		private static float Clock => Time.unscaledTime;

		private float ClipLength => m_audioClip != null ? m_audioClip.length : 0f;

		private int Frequency => m_audioClip != null ? m_audioClip.frequency : 44100;

		/// <summary>
		/// The position always moves forward, because the pitch is taken as its absolute value; in
		/// Unity a negative pitch plays the clip backwards.
		/// </summary>
		private float RawPosition()
		{
			return startPosition + System.Math.Max(0f, Clock - startClock) * System.Math.Abs(m_Pitch);
		}

		private float Wrap(float position)
		{
			float length = ClipLength;
			if (length <= 0f)
			{
				return 0f;
			}
			if (m_Loop)
			{
				return position % length;
			}
			return System.Math.Min(position, length);
		}

		// A clip that is not looping stops once the clock has run past its end (a clip of length 0 the frame after Play).
		private void Settle()
		{
			if (!playing || paused || m_Loop)
			{
				return;
			}
			if (m_audioClip == null || RawPosition() > ClipLength)
			{
				Stop();
			}
		}
	}
}
