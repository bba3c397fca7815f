/*
 * Item priced in a single currency, reporting that currency type and its cost.
 */
using Belsavel.Items;


namespace Belsavel.Currency
{
    public interface ICurrencyPurchasable
    {
        CurrencyManager.CurrencyType GetCurrencyType();
        int GetCurrencyCost();
    }
}
