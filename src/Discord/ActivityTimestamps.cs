/*
 * Two 64-bit values, start and end, laid out in order for native interop.
 */
using System;
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct ActivityTimestamps
	{
		public Int64 Start;
		public Int64 End;
	}
}
