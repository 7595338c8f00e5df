/*
 * Interop record that pairs a status with an embedded activity struct.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Presence
	{
		public Status Status;
		public Activity Activity;
	}
}
