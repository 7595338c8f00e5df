/*
 * Interop record of three strings in declared order, each held in an inline 128-character buffer;
 * the native layout depends on that order and size.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct ActivitySecrets
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Match;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Join;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Spectate;
	}
}
