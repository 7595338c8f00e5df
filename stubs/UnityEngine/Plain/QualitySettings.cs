// Stand-in for UnityEngine.QualitySettings: plain, Unity's default quality levels; the level and vSync are kept.
using System;

namespace UnityEngine
{
	public static class QualitySettings
	{
		private static readonly string[] s_Names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
		private const int DefaultLevel = 5;
		private static int s_Level = DefaultLevel;
		private static int s_VSyncCount = 1;

		public static string[] names => (string[])s_Names.Clone();

		public static int vSyncCount
		{
			get => s_VSyncCount;
			set => s_VSyncCount = Math.Clamp(value, 0, 4);
		}

		public static int GetQualityLevel()
		{
			return s_Level;
		}

		public static void SetQualityLevel(int index)
		{
			if (index >= 0 && index < s_Names.Length)
			{
				s_Level = index;
			}
		}

		internal static void Reset()
		{
			s_Level = DefaultLevel;
			s_VSyncCount = 1;
		}
	}
}
