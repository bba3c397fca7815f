/*
 * A reward of some amount of one currency. At construction it looks up that currency once from the
 * currency manager, for its name and thumbnail. Apply gains the stored amount through the manager.
 * Add merges two rewards of the same currency into a new reward, building the sum on a fresh
 * amount object.
 */
using Belsavel.Core;
using Belsavel.Currency;
using UnityEngine;

namespace Belsavel.Rewards
{
    /*
     * Common Reward Types
     */	
	public class CurrencyReward : ICombinableReward
	{
		protected ICurrencyAmount _currencyAmount;
		protected ICurrency _currency;

		public CurrencyReward(ICurrencyAmount currencyAmount)
		{
			_currencyAmount = currencyAmount;
			// The currency is looked up only here. CurrencyName, DisplayText and both sprite names
			// all read this stored object.
			_currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(currencyAmount.CurrencyId);
		}

		public CurrencyReward(int currencyId, long amount)
		{
			GameCurrencyAmountMessage message = new GameCurrencyAmountMessage(currencyId, amount);
			_currencyAmount = new GameCurrencyAmount(message);
			_currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(currencyId);
		}

		public CurrencyReward(GameCurrencyAmountMessage message)
		{
			_currencyAmount = new GameCurrencyAmount(message);
			_currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(message.currencyId);
		}

		public int CurrencyId
		{
			get { return _currencyAmount.CurrencyId; }
		}

		public long Amount
		{
			get { return _currencyAmount.Amount; }
		}

		public string CurrencyName
		{
			get { return _currency.Name; }
		}

		public void Apply()
		{
			CurrencyManagerFactory.GetCurrencyManager().GainCurrency(_currencyAmount);
		}

		/// <summary>
		/// Add returns null when the other reward is not a CurrencyReward, when the currency ids
		/// differ, or when Gain reports failure. On success the caller gets a new reward object.
		/// </summary>
		public IReward Add(IReward otherReward)
		{
			CurrencyReward other = otherReward as CurrencyReward;
			if (other == null)
			{
				return null;
			}

			if (_currencyAmount.CurrencyId != other._currencyAmount.CurrencyId)
			{
				return null;
			}

			// A fresh copy built from the id and amount is what Gain changes. This object's own
			// _currencyAmount is never passed to Gain.
			CurrencyReward newReward = new CurrencyReward(_currencyAmount.CurrencyId, _currencyAmount.Amount);
			if (!newReward._currencyAmount.Gain(other._currencyAmount))
			{
				return null;
			}

			return newReward;
		}

		public string DisplaySpriteName()
		{
			return _currency.Thumbnail;
		}

		public string DisplayInteractiveSpriteName()
		{
			return _currency.Thumbnail;
		}

		public virtual string DisplayText()
		{
			return string.Format("{0}: {1}", _currency.Name, _currencyAmount.Amount);
		}

		public string DisplayPrefabName()
		{
			return string.Empty;
		}

		public string DisplayValueKey()
		{
			return DisplayValueRegistryExtensions.GetKeyForCurrencyId(CurrencyId);
		}

		public int RewardPositionCategory()
		{
			// The currency id is cast to CurrencyType. Cash, Favor, Cash2, Food and
			// LevelExperience map to their categories, and any other id maps to None.
			switch ((CurrencyType)CurrencyId)
			{
				case CurrencyType.Cash: return (int)CategoryType.Cash;
				case CurrencyType.Favor: return (int)CategoryType.Favor;
				case CurrencyType.Cash2: return (int)CategoryType.Cash2;
				case CurrencyType.Food: return (int)CategoryType.Food;
				case CurrencyType.LevelExperience: return (int)CategoryType.Exp;
				default: return (int)CategoryType.None;
			}
		}

		public string InteractiveSoundName { get; set; }

		public string DisplaySpriteNameLarge { get; set; }

		public int Count()
		{
			// The long amount is cast to int. In an unchecked context, a value above int.MaxValue
			// keeps only its low 32 bits.
			return (int)_currencyAmount.Amount;
		}

	}
}
