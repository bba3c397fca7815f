/*
 * Display helpers for shop items: a discount flag, a price tier taken from the product id, and a
 * sale percentage based on reward amounts.
 */
using System.Text.RegularExpressions;

namespace Belsavel.CurrencyShop
{
	public static class ICurrencyShopItemExtensions
	{
		public static bool IsDiscounted(this ICurrencyShopItem shopItem)
		{
			return shopItem.Discount > 0;
		}

		/// <summary>
		/// Captures the digits after "favor" and any single character. For example, an id
		/// containing "favor_25" yields "25". It returns an empty string when nothing matches.
		/// </summary>
		public static string PriceTier(this ICurrencyShopItem shopItem)
		{
			string productId = shopItem.ProductId;
			Regex priceTierRegex = new Regex ("favor.(\\d+)");
			Match match = priceTierRegex.Match(productId);
			if(match.Success)
			{
				return match.Groups[1].Value;
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns 0 when the amounts are equal, and also when the pre-sale amount is 0 so there is
		/// no division by zero. For example, 120 against 100 gives 100 × (1.2 − 1) = 20.
		/// </summary>
		public static int SalePercent(this ICurrencyShopItem shopItem)
		{
			if (shopItem.RewardAmount == shopItem.RewardAmountBeforeSale || shopItem.RewardAmountBeforeSale == 0)
			{
				return 0;
			}
			
			float salePercent = 100f * ((float)shopItem.RewardAmount / shopItem.RewardAmountBeforeSale - 1.0f);
			return UnityEngine.Mathf.RoundToInt (salePercent);
		}
	}
}
