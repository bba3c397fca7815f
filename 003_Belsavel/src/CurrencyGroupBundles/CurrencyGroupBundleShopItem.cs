/*
 * Adapts a CurrencyGroupBundleData and an IStoreProduct into an ICurrencyShopItem. Price fields
 * come from the store product, while discount and banner come from the bundle data. The bundle's
 * currency amount group becomes a single reward descriptor when the item is built. Purchase
 * forwards to the store product and reports success with PurchaseSuccessMsg.
 */
using System;
using System.Collections.Generic;
using Belsavel.CurrencyGroupBundles;
using Belsavel.CurrencyShop;
using Belsavel.Currency;
using Belsavel.Shop;
using Belsavel.Rewards;

namespace Belsavel.CurrencyGroupBundles
{
	public class CurrencyGroupBundleShopItem : ICurrencyShopItem
	{
		protected CurrencyGroupBundleData _groupBundleData;
		protected IStoreProduct _storeProduct;


		/// <summary>
		/// The reward descriptor list is built once here. Later changes to the bundle data do not
		/// affect it.
		/// </summary>
		public CurrencyGroupBundleShopItem(CurrencyGroupBundleData bundleData, IStoreProduct storeProduct)
		{
			_groupBundleData = bundleData;
			_storeProduct = storeProduct;

			ICurrencyReward currencyReward = GameCurrencyReward.CreateGameCurrencyReward(_groupBundleData.GameCurrencyAmountGroupMessage);
			IRewardDescriptor currencyRewarldDescriptor = new RewardDescriptor {
				CurrencyReward = currencyReward
			};
			RewardDescriptors = new List<IRewardDescriptor>();
			RewardDescriptors.Add(currencyRewarldDescriptor);
		}

		#region ICurrencyShopItem Implementation

		/// <summary>
		/// Returns null rather than an empty string when the store title is missing or empty.
		/// </summary>
		public string Name
		{
			get
			{
				if (!string.IsNullOrEmpty(_storeProduct.Title))
				{
					return _storeProduct.Title;
				}

				return null;
			}
		}

		/// <summary>
		/// Price in hundredths: "4.99" becomes 499. Text that fails to parse gives 0.
		/// </summary>
		public int Price
		{
			get
			{
				float priceFloat = 0.0f;
				float.TryParse(_storeProduct.Price, out priceFloat);
				return UnityEngine.Mathf.RoundToInt(priceFloat * 100);
			}
		}

		public string PriceString
		{
			get
			{
				return _storeProduct.PriceString;
			}
		}

		public string PriceStringBeforeDiscount
		{
			get
			{
				return _storeProduct.PriceStringBeforeDiscount;
			}
		}

		public string PriceImage
		{
			get
			{
				return string.Empty;
			}
		}

		public string PriceCurrencyName
		{
			get
			{
				return _storeProduct.PriceCurrencyName;
			}
		}

		/// <summary>
		/// A bundle counts as a single reward unit. Since RewardAmountBeforeSale returns the same
		/// value, the SalePercent extension returns 0 for bundles.
		/// </summary>
		public int RewardAmount
		{
			get
			{
				return 1;
			}
		}

		public int RewardAmountBeforeSale
		{
			get
			{
				return RewardAmount;
			}
		}

		public CurrencyType RewardType
		{
			get
			{
				return CurrencyType.Pack_Desc;
			}
		}

		public List<IRewardDescriptor> RewardDescriptors { get; private set; }

		public int ItemId
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The discount comes from the bundle data, not from the store product.
		/// </summary>
		public int Discount
		{
			get
			{
				return _groupBundleData.SalePercentage;
			}
		}

		public string ProductId
		{
			get
			{
				return _storeProduct.ProductId;
			}
		}

		public StoreProductType ProductType
		{
			get
			{
				return StoreProductType.CurrencyGroupBundle;
			}
		}

		public string Image
		{
			get
			{
				return null;
			}
		}

		public StoreProductBannerType BannerType{
			get
			{
				return _groupBundleData.BannerType;
			}
		}

		/// <summary>
		/// The store product's success arguments, the product and transaction ids, are dropped. The
		/// caller receives PurchaseSuccessMsg, which is null for bundles.
		/// </summary>
		public void Purchase(System.Action<string> successCallback, System.Action<string> errorCallback, System.Action cancelCallback)
		{
			System.Action<System.Collections.Generic.List<string>, System.Collections.Generic.List<string>> successDelegate = (System.Collections.Generic.List<string> productIds, List<string> transactionIds) =>
			{
				successCallback(PurchaseSuccessMsg);
			};

			_storeProduct.Purchase(successDelegate, errorCallback, cancelCallback);
		}

		public string PurchaseSuccessMsg
		{
			get
			{
				return null;
			}
		}
		#endregion
	}
}
