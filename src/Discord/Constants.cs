/*
 * Holds the native library name as a compile-time string constant.
 */
namespace Discord
{
	internal static class Constants
	{
		public const string DllName = "discord_game_sdk";
	}
}
