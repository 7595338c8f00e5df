// Stand-in for UnityEngine.Video.VideoPlayer and VideoClip: plain, a clip has one blank frame, so a video is on its last frame
// (frameCount - 1) as soon as it plays.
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

		public long frame => m_Frame;

		public ulong frameCount => m_VideoClip != null ? 1UL : 0UL;

		public void Play()
		{
			if (m_VideoClip == null)
			{
				return;
			}
			m_Frame = (long)frameCount - 1;
			playing = m_Looping;
		}
	}
}
