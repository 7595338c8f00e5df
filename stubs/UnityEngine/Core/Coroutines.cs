// Stand-in for UnityEngine's yield instructions, Coroutine and AsyncOperation; the Engine resumes coroutines each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal object wait;
		internal double resumeAt;
		internal int yieldFrame;
		internal bool done;
		internal List<Coroutine> waiters;

		internal Coroutine()
		{
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current => null;

		public bool MoveNext() => keepWaiting;

		public virtual void Reset()
		{
		}
	}

	/// <summary>
	/// Unity's AsyncOperation also raises a completed event and has a priority; this stub has
	/// neither.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		internal float progressValue;
		internal string sceneName;

		public virtual bool isDone => done;

		public virtual float progress => done ? 1f : progressValue;

		public bool allowSceneActivation { get; set; } = true;
	}
}
