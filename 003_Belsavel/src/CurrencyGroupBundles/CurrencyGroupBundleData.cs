/*
 * Read-only wrapper over one CurrencyGroupBundleDataMessage. It exposes the bundle's store product
 * id, display fields, banner type and currency amounts. CurrencyGroupBundleDataList keys these
 * objects by store product id, and CurrencyGroupBundleShopItem turns their amount group into a
 * reward.
 */
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.CurrencyShop;

namespace Belsavel.CurrencyGroupBundles
{
	public class CurrencyGroupBundleData
	{
		CurrencyGroupBundleDataMessage _message;
		public CurrencyGroupBundleData(CurrencyGroupBundleDataMessage message)
		{
			_message = message;
		}

		public int BundleId
		{
			get
			{
				return _message.bundleId;
			}
		}

		public string StoreProductId
		{
			get
			{
				return _message.storeProductId;
			}
		}

		public string IconPrefabName
		{
			get
			{
				return _message.iconPrefabName;
			}
		}

		public int DisplayIndex
		{
			get
			{
				return _message.displayIndex;
			}
		}

		public int SalePercentage
		{
			get
			{
				return _message.salePercentage;
			}
		}

		public int DisplayBonusAmount
		{
			get
			{
				return _message.displayBonusAmount;
			}
		}

		/// <summary>
		/// The message stores the banner as a numeric value, which is cast to the enum here.
		/// </summary>
		public StoreProductBannerType BannerType
		{
			get
			{
				return (StoreProductBannerType)_message.bannerType;
			}
		}

		public GameCurrencyAmountGroupMessage GameCurrencyAmountGroupMessage
		{
			get
			{
				return _message.currencyAmounts;
			}
		}

		/// <summary>
		/// Linear scan over the bundle's amounts that returns the first match for the id. It
		/// returns 0 when the bundle does not contain that currency.
		/// </summary>
		public long AmountForCurrencyId(int currencyId)
		{
			GameCurrencyAmountMessage gameCurrencyAmountMessage = null;
			for (int i = 0; i < _message.currencyAmounts.currencyAmounts.Length; i++)
			{
				gameCurrencyAmountMessage = _message.currencyAmounts.currencyAmounts[i];
				if (gameCurrencyAmountMessage.currencyId == currencyId)
				{
					return gameCurrencyAmountMessage.amount;
				}
			}
			return 0;
		}
	}
}
