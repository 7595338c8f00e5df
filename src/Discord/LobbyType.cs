// ReSharper disable InconsistentNaming

namespace Discord
{
	/// <summary>
	/// Starts at 1, so a zeroed lobby type is not valid.
	/// </summary>
	public enum LobbyType
	{
		Private = 1,
		Public = 2
	}
}
