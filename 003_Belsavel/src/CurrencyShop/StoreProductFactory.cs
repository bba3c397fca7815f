/*
 * Combines a server product message and an in-app purchase product into an IStoreProduct. Every
 * call builds the Android implementation.
 */
using Belsavel.Shop;

namespace Belsavel.CurrencyShop {
	public static class StoreProductFactory {
		public static IStoreProduct MakeStoreProduct(StoreProductMessage storeProductMessage, IAPProduct iapProduct) {
			return new StoreProductAndroid(storeProductMessage, iapProduct);
	  	}
	}
}
