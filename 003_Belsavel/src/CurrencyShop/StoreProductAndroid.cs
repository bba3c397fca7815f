using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// A catalogue product priced by Google Play (Prime31's IAPProduct); without one it has no price.
	/// </summary>
	public class StoreProductAndroid : StoreProduct
	{
		public StoreProductAndroid(StoreProductMessage storeProductMessage, IAPProduct iapProduct) : base(storeProductMessage)
		{
			if (iapProduct != null)
			{
				StoreTitle = iapProduct.title;
				Description = iapProduct.description;
				FormattedPrice = iapProduct.price;
				CurrencyCode = iapProduct.currencyCode;
			}
		}
	}
}
