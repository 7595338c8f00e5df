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
		private static bool s_Fog;
		private static Color s_FogColor;
		private static FogMode s_FogMode;
		private static float s_FogDensity;
		private static float s_FogStartDistance;
		private static float s_FogEndDistance;
		private static Material s_Skybox;

		static RenderSettings()
		{
			Reset();
		}

		public static bool fog
		{
			get => s_Fog;
			set => s_Fog = value;
		}

		public static Color fogColor
		{
			get => s_FogColor;
			set => s_FogColor = value;
		}

		public static FogMode fogMode
		{
			get => s_FogMode;
			set => s_FogMode = value;
		}

		public static float fogDensity
		{
			get => s_FogDensity;
			set => s_FogDensity = value;
		}

		public static float fogStartDistance
		{
			get => s_FogStartDistance;
			set => s_FogStartDistance = value;
		}

		public static float fogEndDistance
		{
			get => s_FogEndDistance;
			set => s_FogEndDistance = value;
		}

		public static Material skybox
		{
			get => s_Skybox;
			set => s_Skybox = value;
		}

		// Unity's defaults for a new scene.
		internal static void Reset()
		{
			s_Fog = false;
			s_FogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			s_FogMode = FogMode.ExponentialSquared;
			s_FogDensity = 0.01f;
			s_FogStartDistance = 0f;
			s_FogEndDistance = 300f;
			s_Skybox = null;
		}
	}
}
