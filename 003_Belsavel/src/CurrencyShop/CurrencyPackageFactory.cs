/*
 * Abstract singleton base for building currency shop package lists. Upsell filtering walks an item
 * array with a predicate and hands the matching items to a callback. Fetching favor and coin
 * packages is left to subclasses, which also return their results through a callback.
 */
using UnityEngine;
using System.Collections.Generic;

using Belsavel.Currency;
namespace Belsavel.CurrencyShop
{
    public abstract class CurrencyPackageFactory  : Singleton<CurrencyPackageFactory>
    {
        public delegate bool ICurrencyShopItemsPredicate(ICurrencyShopItem item);

        /// <summary>
        /// The delegate captures amount and type. An item matches only if it pays out that currency
        /// and strictly more than amount: with amount 100, a 100-coin package is rejected and a
        /// 150-coin one is kept.
        /// </summary>
        public CurrencyPackageFactory.ICurrencyShopItemsPredicate CreateStandardUpsellPredicate(int amount, CurrencyType type)
        {
            return delegate(ICurrencyShopItem item)
            {
                return item.RewardType == type && item.RewardAmount > amount;
            };
        }

        /// <summary>
        /// Matches keep their input order. An empty array gives an empty list, and the callback
        /// runs once before the method returns.
        /// </summary>
        public virtual void GetUpsellPurchaseablesForPredicate(ICurrencyShopItem[] items, CurrencyPackageFactory.ICurrencyShopItemsPredicate filter, System.Action<List<ICurrencyShopItem>> callback)
        {
            List<ICurrencyShopItem> resultItems = new List<ICurrencyShopItem>();
            for (int i = 0; i < items.Length; i++)
            {
                if (filter.Invoke(items[i]))
                {
                    resultItems.Add(items[i]);
                }
            }
            callback.Invoke(resultItems);
        }

        public abstract void GetFavorPackages(int amount, System.Action<List<ICurrencyShopItem>> callback);

        public abstract void GetCoinPackages(int amount, System.Action<List<ICurrencyShopItem>> callback);        
    }
}
