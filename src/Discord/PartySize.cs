/*
 * Current and maximum party size as two ints, in interop order.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct PartySize
	{
		public int CurrentSize;
		public int MaxSize;
	}
}
