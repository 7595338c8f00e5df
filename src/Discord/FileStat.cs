/*
 * Interop file record: a name in a 260-character inline buffer, followed by size and last-modified
 * values as unsigned 64-bit integers.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct FileStat
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string Filename;

		public ulong Size;
		public ulong LastModified;
	}
}
