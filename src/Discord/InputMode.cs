/*
 * Interop record holding an input mode type and a shortcut string in a 256-character inline
 * buffer.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct InputMode
	{
		public InputModeType Type;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Shortcut;
	}
}
