/*
 * Interop record holding a relationship type, a user and a presence, embedded by value in order.
 */
using System.Runtime.InteropServices;
// ReSharper disable InconsistentNaming

namespace Discord
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Relationship
	{
		public RelationshipType Type;
		public User User;
		public Presence Presence;
	}
}
