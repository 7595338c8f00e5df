// ReSharper disable InconsistentNaming
namespace Discord
{
	/// <summary>
	/// Values start at 0 in declaration order, and native code reads them, so never reorder.
	/// </summary>
	public enum ActivityType
	{
		Playing,
		Streaming,
		Listening,
		Watching
	}
}
