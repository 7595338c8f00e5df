/*
 * Interop lobby record in sequential order: ids, type, a 128-character inline secret, capacity and
 * a locked flag. A zero-filled Type matches no LobbyType member.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Lobby
	{
		public long Id;
		public LobbyType Type;
		public long OwnerId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Secret;
		public uint Capacity;
		public bool Locked;
	}
}
