/*
 * Interop party record: an id held in a 128-character inline buffer, followed by an embedded size
 * struct.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct ActivityParty
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Id;
		public PartySize Size;
	}
}
