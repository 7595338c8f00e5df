// Stand-in for UnityEngine.Screen and Display: one 1920x1080 display; SetResolution changes the reported size.
namespace UnityEngine
{
	public static class Screen
	{
		const int DesktopWidth = 1920;
		const int DesktopHeight = 1080;
		static int s_Width = DesktopWidth;
		static int s_Height = DesktopHeight;

		public static Resolution currentResolution =>
			fullScreen ? Make(s_Width, s_Height) : Make(DesktopWidth, DesktopHeight);

		public static Resolution[] resolutions => new[] { Make(1280, 720), Make(1366, 768), Make(1600, 900), Make(1920, 1080) };

		public static bool fullScreen { get; set; } = true;

		public static int height => s_Height;

		public static int width => s_Width;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			if (width > 0 && height > 0)
			{
				s_Width = width;
				s_Height = height;
			}
			fullScreen = fullscreen;
		}

		internal static void Reset()
		{
			s_Width = DesktopWidth;
			s_Height = DesktopHeight;
			fullScreen = true;
		}

		/// <summary>
		/// The refresh rate is fixed at 60 for every resolution here, where Unity reports the
		/// monitor's actual rate.
		/// </summary>
		static Resolution Make(int w, int h) => new Resolution { width = w, height = h, refreshRate = 60 };
	}

	public class Display
	{
		public static Display[] displays = { new Display() };

		Display()
		{
		}
	}
}
