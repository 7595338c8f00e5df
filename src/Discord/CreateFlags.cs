// ReSharper disable InconsistentNaming

namespace Discord
{
	/// <summary>
	/// NoRequireDiscord lets startup go ahead without the client. Default requires it.
	/// </summary>
	public enum CreateFlags
	{
		Default = 0,
		NoRequireDiscord = 1
	}
}
