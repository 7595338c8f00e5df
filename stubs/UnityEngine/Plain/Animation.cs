// Stand-in for UnityEngine.Animation (legacy clips): plain, keeps which clip plays; clips have no length.
namespace UnityEngine
{
	public enum PlayMode
	{
		StopAll = 4,
	}

	public enum QueueMode
	{
		CompleteOthers = 0,
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		internal AnimationState()
		{
		}
	}

	public class Animation : Behaviour
	{
		private string playing;

		public bool Play(string animation)
		{
			return Play(animation, PlayMode.StopAll);
		}

		public bool Play(string animation, PlayMode mode)
		{
			playing = animation;
			return true;
		}

		// The stand-in's clips have no length, so whatever plays now ends at once and the queued clip takes over.
		public AnimationState PlayQueued(string animation)
		{
			return PlayQueued(animation, QueueMode.CompleteOthers);
		}

		public AnimationState PlayQueued(string animation, QueueMode queue)
		{
			playing = animation;
			return new AnimationState();
		}

		public bool IsPlaying(string name)
		{
			return playing != null && playing == name;
		}

		public void Stop()
		{
			playing = null;
		}
	}
}
