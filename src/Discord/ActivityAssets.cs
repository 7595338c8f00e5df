/*
 * Four strings laid out in sequence for native interop, each marshalled as an inline 128-character
 * buffer; field order and buffer sizes together fix the native layout, so neither can change on
 * its own.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct ActivityAssets
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string LargeImage;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string LargeText;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string SmallImage;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string SmallText;
	}
}
