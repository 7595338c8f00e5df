// ReSharper disable CommentTypo
namespace Discord
{
	/// <summary>
	/// Ordered from nearest to widest search, from 0 to 3.
	/// </summary>
	public enum LobbySearchDistance
	{
		Local = 0,
		Default = 1,
		Extended = 2,
		Global = 3
	}
}
