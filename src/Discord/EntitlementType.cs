// ReSharper disable InconsistentNaming
namespace Discord
{
	/// <summary>
	/// Values start at 1, so a zero-filled field, default(EntitlementType), matches no member.
	/// </summary>
	public enum EntitlementType
	{
		Purchase = 1,
		PremiumSubscription = 2,
		DeveloperGift = 3,
		TestModePurchase = 4,
		FreePurchase = 5,
		UserGift = 6,
		PremiumPurchase = 7,
	}
}
