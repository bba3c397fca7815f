using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// The store catalogue (game context property "StoreProducts") joined with what the app store's
	/// billing service knows of each product, and purchases through that billing service: a paid
	/// purchase is sent to the server as a Google Play transaction, which validates it and answers
	/// with the new balances. The transaction stays in the cached-transaction list until the server
	/// has accepted it, and the cached ones are sent again after each login.
	/// </summary>
	public class StoreProductManager : GameContextModel<StoreProductListMessage>
	{
		public const string kPropertyName = "StoreProducts";

		private readonly Dictionary<string, IStoreProduct> _products = new Dictionary<string, IStoreProduct>();
		private IStoreProduct[] _productList = new IStoreProduct[0];
		private ICachedTransactionList _cachedTransactions;

		public static StoreProductManager Instance
		{
			get { return Singleton<StoreProductManager>.Instance; }
		}

		public StoreProductManager()
		{
			PropertyName = kPropertyName;
			CacheType = CacheDataType.System;
			Optional = true;
			LoginController.OnLoginSuccess += (request, response) => ProcessCachedTransactions();
		}

		private ICachedTransactionList CachedTransactions
		{
			get
			{
				if (_cachedTransactions == null)
				{
					_cachedTransactions = CachedTransactionFactory.MakeCachedTransactionList();
				}
				return _cachedTransactions;
			}
		}

		/// <summary>
		/// Sends every transaction the server has not accepted yet once more.
		/// </summary>
		public void ProcessCachedTransactions()
		{
			foreach (var transaction in new List<ICachedTransaction>(CachedTransactions.ReadCachedTransactions()))
			{
				transaction.Process(new TransactionObserver(this, transaction, null, null));
			}
		}

		public bool HasProducts()
		{
			return _productList.Length > 0 || (Data != null && Data.products != null && Data.products.Length > 0);
		}

		public IStoreProduct ProductForProductId(string productId)
		{
			IStoreProduct product;
			return productId != null && _products.TryGetValue(productId, out product) ? product : null;
		}

		/// <summary>
		/// With the filter on, only products the billing service knows (priced in the platform's
		/// currency) are listed; otherwise every catalogue product is.
		/// </summary>
		public void RequestStoreProductList(Action<IStoreProduct[]> successCallback, Action errorCallback = null, bool usePurchasePlatformCurrencyOnlyFilter = true)
		{
			var catalogue = Data;
			if (catalogue == null || catalogue.products == null || catalogue.products.Length == 0)
			{
				if (errorCallback != null)
				{
					errorCallback();
				}
				return;
			}
			var ids = new List<string>();
			foreach (var message in catalogue.products)
			{
				if (message != null && !string.IsNullOrEmpty(message.productId))
				{
					ids.Add(message.productId);
				}
			}
			Prime31.IAP.requestProductData(ids.ToArray(), iapProducts =>
			{
				var known = new Dictionary<string, IAPProduct>();
				foreach (var iapProduct in iapProducts ?? new List<IAPProduct>())
				{
					known[iapProduct.productId] = iapProduct;
				}
				var list = new List<IStoreProduct>();
				_products.Clear();
				foreach (var message in catalogue.products)
				{
					if (message == null || string.IsNullOrEmpty(message.productId))
					{
						continue;
					}
					IAPProduct iapProduct;
					known.TryGetValue(message.productId, out iapProduct);
					if (iapProduct == null && usePurchasePlatformCurrencyOnlyFilter)
					{
						continue;
					}
					var product = StoreProductFactory.MakeStoreProduct(message, iapProduct);
					_products[message.productId] = product;
					list.Add(product);
				}
				_productList = list.ToArray();
				if (successCallback != null)
				{
					successCallback(_productList);
				}
			});
		}

		private Dictionary<string, string> ProductsOfType(StoreProductType type)
		{
			var catalogue = Data;
			StringToStringDictionaryMessage products;
			if (catalogue == null || catalogue.productsByType == null || catalogue.productsByType.data == null
				|| !catalogue.productsByType.data.TryGetValue((int)type, out products) || products == null)
			{
				return null;
			}
			return products.data;
		}

		public bool ProductIdIncludedForTypeAndProductId(StoreProductType type, string productId)
		{
			var products = ProductsOfType(type);
			return products != null && productId != null && products.ContainsKey(productId);
		}

		/// <summary>
		/// The undiscounted product a product of that type stands for, or null.
		/// </summary>
		public string BaseProductIdForTypeAndProductId(StoreProductType type, string productId)
		{
			var products = ProductsOfType(type);
			string baseProductId;
			if (products == null || productId == null || !products.TryGetValue(productId, out baseProductId) || baseProductId == productId)
			{
				return null;
			}
			return baseProductId;
		}

		/// <summary>
		/// Buys the product from the billing service. A refusal that says it was cancelled runs the
		/// cancel callback, any other the error callback; a paid purchase runs success once the
		/// server has accepted its receipt.
		/// </summary>
		public void PurchaseProduct(IStoreProduct product, Action successCallback, Action<string> errorCallback, Action cancelCallback)
		{
			Prime31.IAP.purchaseConsumableProduct(product.ProductId, (purchase, error) =>
			{
				if (purchase == null)
				{
					if (error != null && error.IndexOf("cancel", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						if (cancelCallback != null)
						{
							cancelCallback();
						}
					}
					else if (errorCallback != null)
					{
						errorCallback(error);
					}
					return;
				}
				var transaction = CachedTransactionFactory.MakeCachedTransaction(purchase);
				CachedTransactions.AddCachedTransaction(transaction);
				CachedTransactions.WriteCachedTransactions();
				transaction.Process(new TransactionObserver(this, transaction, successCallback, errorCallback));
			});
		}

		/// <summary>
		/// An accepted transaction leaves the cached list; a refused one stays in it.
		/// </summary>
		private class TransactionObserver : IAPIRequestObserver
		{
			private readonly StoreProductManager _manager;
			private readonly ICachedTransaction _transaction;
			private readonly Action _success;
			private readonly Action<string> _error;

			public TransactionObserver(StoreProductManager manager, ICachedTransaction transaction, Action success, Action<string> error)
			{
				_manager = manager;
				_transaction = transaction;
				_success = success;
				_error = error;
			}

			public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
			{
				_manager.CachedTransactions.RemoveCachedTransaction(_transaction.TransactionId);
				_manager.CachedTransactions.WriteCachedTransactions();
				_transaction.HandleTransactionProcessed();
				if (_success != null)
				{
					_success();
				}
			}

			public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
			{
				if (_error != null)
				{
					_error("The store transaction was refused");
				}
			}
		}
	}
}
