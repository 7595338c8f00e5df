/*
 * Log levels numbered 1 to 4; no member has the value 0.
 */
namespace Discord
{
	public enum LogLevel
	{
		Error = 1,
		Warn = 2,
		Info = 3,
		Debug = 4
	}
}
