// Stand-in for UnityEngine.QualitySettings: plain, the project's own quality levels (those the game names, lowest first); the level and vSync are kept.
using System;

namespace UnityEngine
{
	public static class QualitySettings
	{
		private static readonly string[] s_Names = { "SeumLowest", "SeumLow", "SeumNormal", "SeumUltra" };
		private const int DefaultLevel = 2;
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
