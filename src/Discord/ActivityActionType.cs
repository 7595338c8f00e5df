// ReSharper disable InconsistentNaming
namespace Discord
{
	/// <summary>
	/// Starts at 1, so 0 is not a valid action.
	/// </summary>
	public enum ActivityActionType
	{
		Join = 1,
		Spectate = 2
	}
}
