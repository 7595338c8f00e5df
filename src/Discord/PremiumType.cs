// ReSharper disable InconsistentNaming
namespace Discord
{
	/// <summary>
	/// None is 0, so a zeroed value means no premium tier.
	/// </summary>
	public enum PremiumType
	{
		None = 0,
		Tier1 = 1,
		Tier2 = 2,
	}
}
