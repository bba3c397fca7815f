using Belsavel.Currency;
using Belsavel.Shop;

namespace Belsavel.CurrencyShop
{
/// <summary>
/// An item in the CurrencyCheckout scene's CurrencyStore.
/// This represents an in-game purchasable item from the Currency Store.
/// </summary>
public interface ICurrencyShopItem
{
	/// <summary>
	/// Price is a number; PriceString is the text shown.
	/// </summary>
	string Name	{ get; }
	int Price { get; }
	string PriceString { get; }
	int RewardAmount { get; }
	int RewardAmountBeforeSale { get; }
	/// <summary>
	/// The currency the player gets and how much.
	/// </summary>
	CurrencyType RewardType	{ get; }
	/// <summary>
	/// The item id of this shop item.
	/// </summary>
	int ItemId { get; }	
	/// <summary>
	/// The discount shown for this item.
	/// </summary>
	int Discount { get; }	
	
	//Identifies the product itself (on store)
	string ProductId {get;}
	//Identifies the type of product (catgory)
	StoreProductType ProductType {get;}

    //Image name
    string Image { get; }

    //Banner type
    StoreProductBannerType BannerType { get; }

    /// <summary>
    /// Exactly one callback should run; success and error pass a string.
    /// </summary>
    void Purchase(System.Action<string> successCallback, System.Action<string> errorCallback, System.Action cancelCallback);
}		
}
