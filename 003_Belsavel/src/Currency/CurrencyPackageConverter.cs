/*
 * Implements ICurrencyPackageConverter with three members that take a needed quantity and a
 * currency type, and each of them throws NotImplementedException when called.
 */
using Belsavel.Items;
using System;
using System.Collections.Generic;

namespace Belsavel.Currency
{
  public class CurrencyPackageConverter : ICurrencyPackageConverter
  {
    public int FavorCostForCurrency(int quantityNeeded, CurrencyManager.CurrencyType currencyType)
    {
      throw new NotImplementedException();
    }

    public int RewardAmountForCurrency(int quantityNeeded, CurrencyManager.CurrencyType currencyType)
    {
      throw new NotImplementedException();
    }

    public IEnumerable<ItemMessage> PurchaseListForCurrency(int quantityNeeded, CurrencyManager.CurrencyType currencyType)
    {
      throw new NotImplementedException();
    }
  }
}
