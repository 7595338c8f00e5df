// Stand-in for UnityEngine.XR.XRSettings: plain, there is no headset, so XR stays off unless set.
namespace UnityEngine.XR
{
	public static class XRSettings
	{
		private static bool s_Enabled;

		public static bool enabled
		{
			get => s_Enabled;
			set => s_Enabled = value;
		}
	}
}
