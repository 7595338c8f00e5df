/*
 * Search casts are numbered from 1, so 0 matches no member.
 */
namespace Discord
{
	public enum LobbySearchCast
	{
		String = 1,
		Number = 2
	}
}
