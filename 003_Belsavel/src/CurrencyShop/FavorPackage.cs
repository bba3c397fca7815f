using System;
using System.Collections.Generic;
using Belsavel.Currency;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// Shop item for a package of gems (favor) bought with real money: a store product whose amount
	/// is the gems granted.
	/// </summary>
	public class FavorPackage : ICurrencyShopItem
	{
		protected readonly IStoreProduct _storeProduct;

		public FavorPackage(IStoreProduct storeProduct)
		{
			_storeProduct = storeProduct;
		}

		public IStoreProduct StoreProduct { get { return _storeProduct; } }

		public string Name { get { return string.IsNullOrEmpty(_storeProduct.Title) ? null : _storeProduct.Title; } }

		/// <summary>
		/// In hundredths of the store price, e.g. "4.99" gives 499.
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

		public string PriceString { get { return _storeProduct.PriceString; } }
		public int RewardAmount { get { return _storeProduct.Amount; } }

		/// <summary>
		/// The amount of the undiscounted product this one stands for, or the amount itself.
		/// </summary>
		public int RewardAmountBeforeSale
		{
			get
			{
				var manager = StoreProductManager.Instance;
				string baseId = manager.BaseProductIdForTypeAndProductId(ProductType, ProductId);
				var baseProduct = baseId != null ? manager.ProductForProductId(baseId) : null;
				return baseProduct != null ? baseProduct.Amount : RewardAmount;
			}
		}

		public virtual CurrencyType RewardType { get { return CurrencyType.Favor; } }
		public int ItemId { get { return 0; } }
		public int Discount { get { return _storeProduct.Discount; } }
		public string ProductId { get { return _storeProduct.ProductId; } }
		public virtual StoreProductType ProductType { get { return StoreProductType.FavorPackage; } }
		public string Image { get { return _storeProduct.Image; } }
		public StoreProductBannerType BannerType { get { return _storeProduct.BannerType; } }

		public virtual string PurchaseSuccessMsg { get { return RewardAmount.ToString("n0"); } }

		public void Purchase(Action<string> successCallback, Action<string> errorCallback, Action cancelCallback)
		{
			_storeProduct.Purchase(delegate(List<string> productIds, List<string> transactionIds)
			{
				if (successCallback != null)
				{
					successCallback(PurchaseSuccessMsg);
				}
			}, errorCallback, cancelCallback);
		}
	}
}
