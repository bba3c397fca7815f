/*
 * Reads id, image, amount, discount, banner and product type from the catalogue message. Title,
 * description, formatted price and currency code have protected setters and stay null until a
 * subclass fills them. NumericPrice and Price are both derived from the formatted price string.
 * The pre-discount price and purchases go through StoreProductManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// A catalogue product (StoreProductMessage) with the price the platform's store gives for it.
	/// Platform subclasses fill the store fields. Purchases go through StoreProductManager.
	/// </summary>
	public class StoreProduct : IStoreProduct
	{
		protected readonly StoreProductMessage _message;

		public StoreProduct(StoreProductMessage message)
		{
			// Replacing a null message with an empty one means no getter below dereferences null;
			// the getters then return field defaults.
			_message = message ?? new StoreProductMessage();
		}

		public string ProductId { get { return _message.productId; } }
		/// <summary>
		/// A null or empty display name falls back to the store title, which is null unless a
		/// subclass has set it.
		/// </summary>
		public string Title { get { return !string.IsNullOrEmpty(_message.displayName) ? _message.displayName : StoreTitle; } }
		public string Description { get; protected set; }
		public string CurrencyCode { get; protected set; }
		public string Image { get { return _message.productImage; } }
		public string FormattedPrice { get; protected set; }
		public int Amount { get { return _message.amount; } }
		public int Discount { get { return _message.discount; } }
		public StoreProductBannerType BannerType { get { return (StoreProductBannerType)_message.bannerType; } }
		protected string StoreTitle { get; set; }

		/// <summary>
		/// The number in the store's formatted price, e.g. 4.99 for "$4.99"; 0 when it has none.
		/// </summary>
		public float NumericPrice
		{
			get
			{
				string formattedPrice = FormattedPrice ?? string.Empty;
				var digits = new System.Text.StringBuilder();
				foreach (char c in formattedPrice)
				{
					// Keeps only digits and separators and turns commas into dots, so "€4,99"
					// becomes "4.99" and parses under the invariant culture to 4.99.
					if (char.IsDigit(c) || c == '.' || c == ',')
					{
						digits.Append(c == ',' ? '.' : c);
					}
				}
				float price;
				return float.TryParse(digits.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out price) ? price : 0f;
			}
		}

		/// <summary>
		/// Formats the number with two decimals in the current culture, so 4.99 shows as "4,99"
		/// under a comma-decimal culture; FavorPackage parses this string back with float.TryParse.
		/// </summary>
		public string Price { get { return NumericPrice.ToString("0.00", CultureInfo.CurrentCulture); } }
		public string PriceString { get { return FormattedPrice ?? string.Empty; } }
		public string PriceCurrencyName { get { return CurrencyCode ?? string.Empty; } }

		/// <summary>
		/// The price of the undiscounted product this one stands for, or this price when there is none.
		/// </summary>
		public string PriceStringBeforeDiscount
		{
			get
			{
				var manager = StoreProductManager.Instance;
				// The product type is stored as an int in the message and is cast here to choose
				// that type's map from product ids to base ids.
				string baseId = manager.BaseProductIdForTypeAndProductId((StoreProductType)_message.productType, ProductId);
				var baseProduct = baseId != null ? manager.ProductForProductId(baseId) : null;
				return baseProduct != null ? baseProduct.PriceString : PriceString;
			}
		}

		private bool IsType(StoreProductType type)
		{
			return _message.productType == (int)type;
		}

		public bool IsBundle { get { return IsType(StoreProductType.Bundle); } }
		public bool IsFavorPackage { get { return IsType(StoreProductType.FavorPackage); } }
		public bool IsCoinPackage { get { return IsType(StoreProductType.CoinPackage); } }
		public bool IsEnergyPackage { get { return IsType(StoreProductType.EnergyPackage); } }
		public bool IsFoodPackage { get { return IsType(StoreProductType.FoodPackage); } }
		public bool IsRewardGroupBundle { get { return IsType(StoreProductType.RewardGroupBundle); } }
		public bool IsMembership { get { return IsType(StoreProductType.Membership); } }
		/// <summary>
		/// Reward group bundles and memberships are not counted as packages.
		/// </summary>
		public bool IsPackage { get { return IsBundle || IsFavorPackage || IsCoinPackage || IsEnergyPackage || IsFoodPackage; } }

		public void Purchase(Action<List<string>, List<string>> successCallback, Action<string> errorCallback, Action cancelCallback)
		{
			// On success the callback receives a one-element list holding this product id and an
			// empty transaction id list; the error and cancel callbacks are passed straight to the
			// manager.
			StoreProductManager.Instance.PurchaseProduct(this, delegate
			{
				if (successCallback != null)
				{
					successCallback(new List<string> { ProductId }, new List<string>());
				}
			}, errorCallback, cancelCallback);
		}
	}
}
