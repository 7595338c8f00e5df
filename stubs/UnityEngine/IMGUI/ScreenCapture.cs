// Stand-in for UnityEngine.ScreenCapture: nothing is rendered, so a screenshot is a black PNG of the screen's size.
using System;
using System.IO;

namespace UnityEngine
{
	public static class ScreenCapture
	{
		public static void CaptureScreenshot(string filename)
		{
			Color32[] pixels = new Color32[Screen.width * Screen.height];
			Array.Fill(pixels, new Color32(0, 0, 0, 255));
			try
			{
				File.WriteAllBytes(Path.GetFullPath(filename), ImageConversion.Encode(Screen.width, Screen.height, pixels, 0));
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				Debug.LogError("Failed to store screen shot (" + filename + "): " + ex.Message);
			}
		}
	}
}
