/*
 * Comparison kinds: negative values are less-than forms, positive values greater-than forms, Equal
 * is 0 and NotEqual is 3.
 */
namespace Discord
{
	public enum LobbySearchComparison
	{
		LessThanOrEqual = -2,
		LessThan = -1,
		Equal = 0,
		GreaterThan = 1,
		GreaterThanOrEqual = 2,
		NotEqual = 3
	}
}
