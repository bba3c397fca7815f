/*
 * Extension helpers for ICurrencyCost. They look up amounts by currency id and treat costs with
 * exactly one currency as "singular" for display. They compare costs by per-currency totals.
 * Lookups that find nothing return the NullCurrencyAmount or NullCurrencyCost singletons instead
 * of null. Callers detect this through IsValid, and the singular display helpers then return empty
 * strings.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Belsavel.Core;

namespace Belsavel.Currency
{
	public static class ICurrencyCostExtensions
	{
		/// <summary>
		/// Linear scan that returns the first amount whose id matches. Later duplicates are never
		/// returned.
		/// </summary>
		public static ICurrencyAmount GetCurrencyAmount(this ICurrencyCost cost, int currencyId)
		{
			for (int i = 0; i < cost.CurrencyAmounts.Length; i++)
			{
				if (cost.CurrencyAmounts[i].CurrencyId == currencyId)
				{
					return cost.CurrencyAmounts[i];
				}
			}
			return NullCurrencyAmount.Instance;
		}

		/// <summary>
		/// Only a cost holding exactly one amount counts as singular. Both zero amounts and several
		/// amounts yield the null amount.
		/// </summary>
		public static ICurrencyAmount GetSingularCurrencyAmount(this ICurrencyCost cost)
		{
			if (cost.CurrencyAmounts.Length != 1)
			{
				return NullCurrencyAmount.Instance;
			}
			return cost.CurrencyAmounts.GetFirst();
		}

		/// <summary>
		/// A matching entry counts even when its amount is zero, because IsValid checks only the
		/// type.
		/// </summary>
		public static bool ContainsCurrency(this ICurrencyCost cost, int currencyId)
		{
			return cost.GetCurrencyAmount(currencyId).IsValid();
		}

		public static bool IsValid(this ICurrencyCost cost)
		{
			return cost.GetType() != typeof(NullCurrencyCost);
		}

		public static void AddHookToCurrencyAmounts(this ICurrencyCost cost, IHook<ICurrencyAmount, long> hook)
		{
			for (int i = 0; i < cost.CurrencyAmounts.Length; i++)
			{
				cost.CurrencyAmounts[i].AmountHookList.AddHook (hook);
			}
		}

		/// <summary>
		/// Two costs are equal when their RequiresAll flags match and their summed per-currency
		/// totals match, regardless of order. For example, [id1:2, id1:3] equals [id1:5].
		/// </summary>
		public static bool EqualsCost(this ICurrencyCost cost, ICurrencyCost otherCost)
		{
			if (cost.RequiresAll != otherCost.RequiresAll)
			{
				return false;
			}

			Dictionary<int, long> costDictionary = ToDictionary (cost);
			Dictionary<int, long> otherCostDictionary = ToDictionary (otherCost);
			if (costDictionary.Count != otherCostDictionary.Count)
			{
				return false;
			}
			foreach (int currencyId in costDictionary.Keys)
			{
				if (!otherCostDictionary.ContainsKey (currencyId))
				{
					return false;
				}
				if (otherCostDictionary[currencyId] != costDictionary[currencyId])
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Sums duplicate currency ids into one total per id.
		/// </summary>
		private static Dictionary<int, long> ToDictionary(ICurrencyCost cost)
		{
			Dictionary<int, long> map = new Dictionary<int, long> ();

			for (int i = 0; i < cost.CurrencyAmounts.Length; i++)
			{
				ICurrencyAmount currencyAmountObj = cost.CurrencyAmounts[i];
				if (!map.ContainsKey (currencyAmountObj.CurrencyId))
				{
					map [currencyAmountObj.CurrencyId] = 0;
				}
				map[currencyAmountObj.CurrencyId] += currencyAmountObj.Amount;
			}

			return map;
		}

		public static string GetSingularCurrencyThumbnail(this ICurrencyCost cost)
		{
			ICurrencyAmount amount = cost.GetSingularCurrencyAmount();
			return amount.IsValid() ? amount.GetCurrencyThumbnail() : string.Empty;
		}

		public static string GetSingularCurrencyName(this ICurrencyCost cost)
		{
			ICurrencyAmount amount = cost.GetSingularCurrencyAmount();
			return amount.IsValid() ? amount.GetCurrencyName() : string.Empty;
		}

		public static string GetSingularFormattedAmountString(this ICurrencyCost cost, string format = "n0")
		{
			ICurrencyAmount amount = cost.GetSingularCurrencyAmount();
			return amount.IsValid() ? amount.GetFormattedAmountString(format) : string.Empty;
		}
	}
}
