// Stand-in for UnityEngine.Time: a fixed 60 frames a second, scaled by timeScale, advanced by the Engine.
namespace UnityEngine
{
	public static class Time
	{
		internal const float FrameStep = 1f / 60f;
		internal static double scaled, unscaled, fixedScaled, fixedAccumulator;
		internal static float delta, unscaledDelta;
		internal static bool inFixedStep;
		static float scale = 1f;

		public static float time => (float)(inFixedStep ? fixedScaled : scaled);

		public static float unscaledTime => (float)unscaled;

		public static float fixedTime => (float)fixedScaled;

		public static float deltaTime => inFixedStep ? fixedDeltaTime : delta;

		public static float unscaledDeltaTime => unscaledDelta;

		/// <summary>
		/// Unity smooths deltaTime over recent frames; this stub returns the current frame's scaled
		/// delta unchanged.
		/// </summary>
		public static float smoothDeltaTime => delta;

		public static float fixedDeltaTime { get; set; } = FrameStep;

		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}

		public static int frameCount { get; internal set; }

		internal static void Reset()
		{
			scaled = unscaled = fixedScaled = fixedAccumulator = 0;
			delta = unscaledDelta = 0f;
			inFixedStep = false;
			scale = 1f;
			fixedDeltaTime = FrameStep;
			frameCount = 0;
		}

		internal static void Advance()
		{
			unscaledDelta = FrameStep;
			delta = FrameStep * scale;
			unscaled += unscaledDelta;
			scaled += delta;
			fixedAccumulator += delta;
		}
	}
}
