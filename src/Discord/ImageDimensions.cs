/*
 * Unsigned width and height, laid out sequentially for native interop.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct ImageDimensions
	{
		public uint Width;
		public uint Height;
	}
}
