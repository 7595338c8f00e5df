// ReSharper disable InconsistentNaming
namespace Discord
{
	/// <summary>
	/// Explicit values are sent to native code, so keep them fixed.
	/// </summary>
	public enum ActivityJoinRequestReply
	{
		No = 0,
		Yes = 1,
		Ignore = 2
	}
}
