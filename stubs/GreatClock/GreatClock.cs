// Stand-in for the GreatClock namespace: the game imports it and uses nothing from it.
namespace GreatClock
{
	internal static class Placeholder
	{
	}
}
