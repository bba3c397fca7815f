/*
 * Product kinds with explicit, non-contiguous codes such as 10 to 13 and 30 to 32.
 */
namespace Belsavel.Shop
{
	public enum StoreProductType
	{
		Bundle = 2,		
		FavorPackage = 10,
		CoinPackage = 11,
		EnergyPackage = 12,
		FoodPackage = 13,
		Item = 20,
		Membership = 30,
		CurrencyGroupBundle = 31,
		RewardGroupBundle = 32
	}
}
