// ReSharper disable InconsistentNaming

namespace Discord
{
	/// <summary>
	/// None is 0, so a zero-filled relationship type reads as None.
	/// </summary>
	public enum RelationshipType
	{
		None = 0,
		Friend = 1,
		Blocked = 2,
		PendingIncoming = 3,
		PendingOutgoing = 4,
		Implicit = 5
	}
}
