/*
 * Shop item for a membership store product. The constructor resolves the membership package from
 * the product id and loads the item of its first initial reward. That reward drives RewardAmount,
 * Image and the success message. Purchase forwards to the store product, and on success it calls
 * the caller's callback before logging the purchase with FacebookHelper and AdjustManager.
 */
using Belsavel.CurrencyShop;
using Belsavel.Rewards;
using Belsavel.Items;
using System.Collections.Generic;
using Belsavel.Membership;
using Belsavel.Social;
using Belsavel.Shop;
using Belsavel.Tracking;
using Belsavel.Currency;
using Belsavel.Core;

namespace Belsavel.CurrencyShop
{
	public class MembershipStoreProduct : ICurrencyShopItem
	{
		private IStoreProduct _storeProduct;
		private IMembershipPackage _membershipPackage;
		private ItemQuantityMessage _initialReward;
		private IItem _initialRewardItem;

		/// <summary>
		/// Only the first initial reward is used. When the package has none, _initialReward and
		/// _initialRewardItem stay null, so RewardAmount is 0 and Image falls back to the store
		/// product's image.
		/// </summary>
		public MembershipStoreProduct(IStoreProduct storeProduct)
		{
			_storeProduct = storeProduct;
			_membershipPackage = MembershipPackageManagerFactory.GetMembershipPackageManager().MembershipPackageForProductId(storeProduct.ProductId);
			if (!_membershipPackage.InitialRewards.values.IsEmpty())
			{
				_initialReward = _membershipPackage.InitialRewards.values[0];
				_initialRewardItem = ItemFactory.LoadById<IItem> (_initialReward.itemId);

			}
		}

		#region ICurrencyShopItem Implementation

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
		/// Price in hundredths: "9.99" becomes 999. Text that fails to parse gives 0.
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

		/// <summary>
		/// Reverses the percentage discount. For example, a price of 499 at a 50 discount becomes
		/// 499 × 100 / 50 = 998. Without a discount it returns Price unchanged.
		/// </summary>
		public int PriceBeforeDiscount
		{
			get
			{
				float priceFloat = Price;
				if (Discount > 0)
				{
					priceFloat = Price * (100.0f / (100.0f - Discount));
				}
				return UnityEngine.Mathf.RoundToInt (priceFloat);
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

		public int RewardAmount
		{
			get
			{
				if (_initialReward != null)
				{
					return _initialReward.quantity;
				}
				return 0;
				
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
				return CurrencyType.Xp;
			}
		}

		/// <summary>
		/// Returns a new empty list on every read.
		/// </summary>
		public List<IRewardDescriptor> RewardDescriptors
		{
			get
			{
				return new List<IRewardDescriptor>();
			}
		}

		public int ItemId
		{
			get
			{
				return 0;
			}
		}

		public int Discount
		{
			get
			{
				return _storeProduct.Discount;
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
				return StoreProductType.Membership;
			}
		}

		public string Image
		{
			get
			{
				if (_initialRewardItem != null)
				{
					return _initialRewardItem.Icon;
				}

				return _storeProduct.Image;
			}
		}

		public StoreProductBannerType BannerType{
			get
			{
				return _storeProduct.BannerType;
			}
		}

		/// <summary>
		/// On success, the caller's callback runs first, then the Facebook event is logged, then
		/// the Adjust purchase is logged.
		/// </summary>
		public void Purchase(System.Action<string> successCallback, System.Action<string> errorCallback, System.Action cancelCallback)
		{
			System.Action<System.Collections.Generic.List<string>, System.Collections.Generic.List<string>> successDelegate = (productIds, transactionIds) =>
			{
				successCallback(this.PurchaseSuccessMsg);
				
				global::Singleton<FacebookHelper>.Instance.LogPurchaseEvent(_storeProduct.NumericPrice, _storeProduct.CurrencyCode, new Dictionary<string, object>{{"Product Id", this.ProductId}});
				
				// The product and transaction lists are paired by index and walked only up to the
				// shorter length. The transaction id at the first matching product id is used, and
				// it stays an empty string when nothing matches.
				string transactionId = string.Empty;
				for (int i = 0; i < productIds.Count && i < transactionIds.Count; ++i)
				{
					if (_storeProduct.ProductId == productIds[i])
					{
						transactionId = transactionIds[i];
						break;
					}
				}
				
				AdjustManager.LogPurchase(_storeProduct.NumericPrice, _storeProduct.CurrencyCode, transactionId);
			};
			
			_storeProduct.Purchase(successDelegate, errorCallback, cancelCallback);
		}

		/// <summary>
		/// Formats the reward quantity. For example, 1000 becomes "1,000" under an English culture.
		/// </summary>
		public string PurchaseSuccessMsg
		{
			get
			{
				return RewardAmount.ToString ("n0");
			}
		}
		#endregion
	}
}
