/*
 * Lays out an activity record field by field for native interop, with the timestamps, assets,
 * party and secrets structs embedded by value. Name, State and Details are inline buffers of 128
 * characters, so both field order and buffer sizes fix the native layout.
 */
using System;
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Activity
	{
		public ActivityType Type;
		public Int64 ApplicationId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string State;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Details;
		public ActivityTimestamps Timestamps;
		public ActivityAssets Assets;
		public ActivityParty Party;
		public ActivitySecrets Secrets;
		/// <summary>
		/// No MarshalAs is given here, so the marshaller uses its default 4-byte BOOL form for this
		/// field.
		/// </summary>
		public bool Instance;
	}
}
