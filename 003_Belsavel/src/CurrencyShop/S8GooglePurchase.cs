/*
 * Struct wrapper over a Prime31 GooglePurchase that exposes its order id, product id, original
 * JSON and signature. The order id falls back to a synthetic value when the purchase has none.
 */
using Prime31;
using Belsavel.IAP;

namespace Belsavel.CurrencyShop
{
	public struct S8GooglePurchase
	{
		private GooglePurchase GooglePurchase { get; set; }
		
		/// <summary>
		/// The fallback id combines the user id, purchase time and product id, so it changes with
		/// each purchase time.
		/// </summary>
		public string OrderId
		{
			get
			{
				if (GooglePurchase.orderId != null && GooglePurchase.orderId.Length > 0)
				{
					return GooglePurchase.orderId;
				}

				// There is no purchase for users playing in the editor, so force an orderId.	
				return string.Format("Storm8MockOrderId:{0}-{1}-{2}", Core.UserInfo.Instance.Id.ToString(), GooglePurchase.purchaseTime, GooglePurchase.productId);
			}
		}

		public string ProductId
		{
			get
			{
				return GooglePurchase.productId;
			}
		}

		public string OriginalJson
		{
			get
			{
				return GooglePurchase.originalJson;
			}
		}

		public string Signature
		{
			get
			{
				return GooglePurchase.signature;
			}
		}

		public S8GooglePurchase(GooglePurchase googlePurchase)
		{
			GooglePurchase = googlePurchase;
		}
	}
}
