/*
 * Extension helpers for ICurrencyAmount. They cover the null-object check, currency lookups
 * through the currency manager, display formatting, and merging two amount lists. The name and
 * thumbnail helpers resolve the currency on every call through CurrencyManagerFactory. Merging
 * relies on each amount's CanGain and Gain to fold matching entries together.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Currency
{
	public static class ICurrencyAmountExtensions
	{
		/// <summary>
		/// An amount is treated as invalid only when its runtime type is exactly
		/// NullCurrencyAmount.
		/// </summary>
		public static bool IsValid(this ICurrencyAmount amount)
		{
			return amount.GetType() != typeof(NullCurrencyAmount);
		}

		public static string GetCurrencyThumbnail(this ICurrencyAmount amount)
		{
			ICurrency currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(amount.CurrencyId);
			return currency.Thumbnail;
		}

		public static string GetCurrencyName(this ICurrencyAmount amount)
		{
			ICurrency currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(amount.CurrencyId);
			return currency.Name;
		}

		/// <summary>
		/// A zero or negative amount shows the shared no-cost text instead of a number. For
		/// example, 1500 with the default "n0" format becomes "1,500" under an English culture.
		/// </summary>
		public static string GetFormattedAmountString(this ICurrencyAmount amount, string format = "n0")
		{
			if (amount.Amount <= 0)
			{
				return SharedStrings.NoCost;
			}

			return amount.Amount.ToString (format);
		}

		/// <summary>
		/// Builds "name:amount" pairs joined by commas. For example, [Gold 5, Gems 2] becomes
		/// "Gold:5,Gems:2".
		/// </summary>
		public static string ToString(this System.Collections.Generic.IList<ICurrencyAmount> amountList)
		{
			List<string> stringArray = new List<string> ();
			for (int i = 0; i < amountList.Count; i++)
			{
				ICurrencyAmount currencyAmount = amountList[i];
				stringArray.Add (currencyAmount.GetCurrencyName() + ":" + currencyAmount.Amount);
			}

			return string.Join (",", stringArray.ToArray ());
		}

		/// <summary>
		/// Each added entry is offered to the first existing entry whose CanGain accepts it, and
		/// only that entry gains it. If no entry accepts it, the entry is appended as a new
		/// element. The copy holds the same element references as amountList, so any change Gain
		/// makes is also visible through amountList. For example, [A(id 1, 5)] combined with [B(id
		/// 1, 3), C(id 2, 2)] gives [A, C] when A accepts B.
		/// </summary>
		public static ICurrencyAmount[] CombineAmountList(this System.Collections.Generic.IList<ICurrencyAmount> amountList, System.Collections.Generic.IList<ICurrencyAmount> addedList)
		{
			List<ICurrencyAmount> combinedAmountList = new List<ICurrencyAmount>(amountList);
			for (int i = 0; i < addedList.Count; i++)
			{
				bool added = false;
				for (int j = 0; j < combinedAmountList.Count; j++)
				{
					if (combinedAmountList[j].CanGain(addedList[i]))
					{
						combinedAmountList[j].Gain(addedList[i]);
						added = true;
						break;
					}
				}
				if (!added)
				{
					combinedAmountList.Add(addedList[i]);
				}
			}

			return combinedAmountList.ToArray();
		}
	}
}
