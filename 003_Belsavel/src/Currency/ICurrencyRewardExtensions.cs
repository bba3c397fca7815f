/*
 * Extension helpers for ICurrencyReward: singular-amount lookup, splitting a reward into one
 * CurrencyReward per amount, the null-object check, and a currency presence test.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Currency
{
	public static class ICurrencyRewardExtensions
	{
		public static ICurrencyAmount GetSingularCurrencyAmount(this ICurrencyReward reward)
		{
			if (reward.CurrencyAmounts.Length != 1)
			{
				return NullCurrencyAmount.Instance;
			}
			return reward.CurrencyAmounts.GetFirst();
		}

		/// <summary>
		/// Produces one CurrencyReward per amount, in array order. An empty reward yields an empty
		/// list.
		/// </summary>
		public static List<CurrencyReward> ConvertToCurrencyRewards(this ICurrencyReward reward)
		{
			List<CurrencyReward> currencyRewardList = new List<CurrencyReward>();
			for (int i = 0; i < reward.CurrencyAmounts.Length; i++)
			{
				currencyRewardList.Add(new CurrencyReward(reward.CurrencyAmounts[i]));
			}
			return currencyRewardList;
		}

		public static bool IsValid(this ICurrencyReward reward)
		{
			return reward.GetType() != typeof(NullCurrencyReward);
		}

		/// <summary>
		/// Unlike the cost variant, an entry only counts when its amount is strictly positive.
		/// </summary>
		public static bool ContainsCurrency(this ICurrencyReward reward, int currencyTypeId)
		{
			for (int i = 0; i < reward.CurrencyAmounts.Length; i++)
			{
				if ((reward.CurrencyAmounts[i].CurrencyId == currencyTypeId) && (reward.CurrencyAmounts[i].Amount > 0))
				{
					return true;
				}
			}

			return false;
		}
	}
}
