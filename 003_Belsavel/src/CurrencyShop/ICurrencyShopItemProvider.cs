/*
 * Fetches shop items for one currency id, handing the list to the success callback or an error
 * message string to the error callback.
 */
using System.Collections.Generic;

namespace Belsavel.CurrencyShop
{
    public delegate void CurrencyShopItemRequestSuccess(IList<ICurrencyShopItem> shopItems);
    public delegate void CurrencyShopItemRequestError(string errorMessage);

    public interface ICurrencyShopItemProvider
    {
        void GetCurrencyShopItems(int currencyId, CurrencyShopItemRequestSuccess successCallback, CurrencyShopItemRequestError errorCallback);
    }
}
