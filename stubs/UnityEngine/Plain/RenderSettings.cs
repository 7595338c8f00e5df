// Stand-in for UnityEngine.RenderSettings: plain, keeps the scene's fog and skybox settings.
namespace UnityEngine
{
	public enum FogMode
	{
		Linear = 1,
		ExponentialSquared = 3,
	}

	public static class RenderSettings
	{
		static RenderSettings()
		{
			Reset();
		}

		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static FogMode fogMode { get; set; }
		public static float fogDensity { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
		public static Material skybox { get; set; }

		// Unity's defaults for a new scene.
		internal static void Reset()
		{
			fog = false;
			fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			fogMode = FogMode.ExponentialSquared;
			fogDensity = 0.01f;
			fogStartDistance = 0f;
			fogEndDistance = 300f;
			skybox = null;
		}
	}
}
