// ReSharper disable InconsistentNaming
namespace Discord
{
	/// <summary>
	/// Only User is defined, and it is also the zero value.
	/// </summary>
	public enum ImageType
	{
		User = 0
	}
}
