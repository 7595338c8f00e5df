// Stand-in for UnityEngine.Video.VideoPlayer and VideoClip: plain, a clip has no frames, so a video ends as soon as it plays.
namespace UnityEngine.Video
{
	public class VideoClip : Object
	{
	}

	public class VideoPlayer : Behaviour
	{
		[SerializeField] private VideoClip m_VideoClip;
		[SerializeField] private bool m_Looping;
		private bool playing;
		private long m_Frame;

		public VideoClip clip
		{
			get => m_VideoClip;
			set
			{
				if (!ReferenceEquals(m_VideoClip, value))
				{
					playing = false;
					m_Frame = 0;
				}
				m_VideoClip = value;
			}
		}

		public bool isLooping
		{
			get => m_Looping;
			set => m_Looping = value;
		}

		// Only a looping video keeps playing; any other has reached its end at once.
		public bool isPlaying => playing;

		public float frameRate => m_VideoClip != null ? 30f : 0f;

		public long frame
		{
			get => m_Frame;
			set => m_Frame = System.Math.Clamp(value, 0L, (long)frameCount);
		}

		public ulong frameCount => 0;

		public void Play()
		{
			if (m_VideoClip == null)
			{
				return;
			}
			m_Frame = (long)frameCount;
			playing = m_Looping;
		}
	}
}
