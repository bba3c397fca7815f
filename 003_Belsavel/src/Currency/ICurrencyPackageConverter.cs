using System.Collections.Generic;
using Belsavel.Items;

namespace Belsavel.Currency
{
/// <summary>
/// ICurrencyPackageConverter is an Interface to implement to define the concept of a "converter".
/// This is helpful when there is a concept of a "current package" and we need to calculate how much it
/// cost to buy a different currency using the current package. 
/// </summary>
public interface ICurrencyPackageConverter 
{
    /// <summary>
    /// This function is used to find out how much favor is needed to cover the currencyType amount 
    /// that is desired. 
    /// </summary>
    int FavorCostForCurrency(int quantityNeeded, CurrencyManager.CurrencyType currencyType);

    /// <summary>
    /// This function is used to find out how much currencyType is needed to cover a currencyType amount expenditure.
    /// </summary>
    int RewardAmountForCurrency(int quantityNeeded, CurrencyManager.CurrencyType currencyType);

    /// <summary>
    /// Returns along with how much favor costs all the other items in the current package that would be spent in addition
    /// to the quantityNeeded of the given currencyType.
    /// </summary>
    IEnumerable<ItemMessage> PurchaseListForCurrency(int quantityNeeded, CurrencyManager.CurrencyType currencyType);
}

}
