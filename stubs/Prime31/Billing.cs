// Stands in for Prime31's Google Play billing (GooglePurchase, IAPProduct, IAP): every purchase answers unpaid unless a test's own call allows it.
using System;
using System.Collections.Generic;

public class IAPProduct
{
	public string productId { get; internal set; }
	public string title { get; internal set; }
	public string description { get; internal set; }
	public string price { get; internal set; }
	public string currencyCode { get; internal set; }
}

public class GooglePurchase
{
	public string orderId { get; internal set; }
	public string productId { get; internal set; }
	public long purchaseTime { get; internal set; }
	public string originalJson { get; internal set; }
	public string signature { get; internal set; }
}

namespace Prime31
{
	public static class IAP
	{
		static bool _testPurchasesPaid;

		// Only a test may call this: the store then answers its purchases as paid (unsigned receipts).
		public static void SetTestPurchasesPaid(bool paid) { _testPurchasesPaid = paid; }

		// The store knows the products it is asked about but has no prices for them on this machine.
		public static void requestProductData(string[] productIds, Action<List<IAPProduct>> completionHandler)
		{
			var products = new List<IAPProduct>();
			foreach (var id in productIds ?? new string[0])
				products.Add(new IAPProduct { productId = id, title = id, description = "", price = "", currencyCode = "" });
			completionHandler?.Invoke(products);
		}

		// Answers (purchase, null) when paid, (null, error) otherwise.
		public static void purchaseConsumableProduct(string productId, Action<GooglePurchase, string> completionHandler)
		{
			if (!_testPurchasesPaid)
			{
				completionHandler?.Invoke(null, "unpaid: no store on this machine");
				return;
			}
			long time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			string orderId = "TEST." + Guid.NewGuid().ToString("N");
			completionHandler?.Invoke(new GooglePurchase
			{
				orderId = orderId, productId = productId, purchaseTime = time, signature = "",
				originalJson = "{\"orderId\":\"" + orderId + "\",\"productId\":\"" + productId + "\",\"purchaseTime\":" + time + ",\"purchaseState\":0}",
			}, null);
		}
	}
}
