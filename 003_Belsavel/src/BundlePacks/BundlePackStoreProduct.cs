using Belsavel.Currency;
using Belsavel.CurrencyShop;
using Belsavel.Shop;

namespace Belsavel.BundlePacks
{
	/// <summary>
	/// Shop item for the bundle pack offered to the player (BundlePacksInfo): its rewards are the
	/// pack's content, shown by the bundle's own dialog.
	/// </summary>
	public class BundlePackStoreProduct : FavorPackage
	{
		public BundlePackStoreProduct(IStoreProduct storeProduct) : base(storeProduct)
		{
		}

		public override CurrencyType RewardType { get { return CurrencyType.Pack_Desc; } }
		public override StoreProductType ProductType { get { return StoreProductType.Bundle; } }
		public override string PurchaseSuccessMsg { get { return null; } }
	}
}
