/*
 * Acts as an ICurrencyManager that holds no currency: queries return empty collections, null
 * objects, false or 0, and no spend or gain succeeds. Most members log the call through
 * S8Debug.LogMethod, but the spend and gain methods return false without logging.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Belsavel.Core;

namespace Belsavel.Currency
{
	public class NullCurrencyManager : ICurrencyManager
	{
        private S8Event<HashSet<int>> _onUserCurrencyChanged = new S8Event<HashSet<int>>();

        public S8Event<HashSet<int>> OnUserCurrencyChanged
        {
            get
            {
                S8Debug.LogMethod();
                return _onUserCurrencyChanged; 
            }
            // The setter discards the value, so the getter always returns the event created with
            // this object.
            set
            {
                S8Debug.LogMethod();
            }
        }

		public IEnumerable<ICurrency> GetAvailableCurrencies()
        {
            S8Debug.LogMethod();
            return new List<ICurrency>();
        }

		public ICurrency GetCurrency(int currencyId)
        {
            S8Debug.LogMethod();
            // A new NullCurrency is made per call, while GetUserCurrency returns the shared
            // NullCurrencyAmount.Instance.
            return new NullCurrency();
        }

		public ICurrencyAmount GetUserCurrency(int currencyId)
        {
            S8Debug.LogMethod();
            return NullCurrencyAmount.Instance;
        }

		public ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList()
        {
            S8Debug.LogMethod();
            return new List<ICurrencyAmount>().AsReadOnly();
        }

		public bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId)
        {
            S8Debug.LogMethod();
            return false;
        }

		public bool CheckIfUserCanAffordAll(ICurrencyCost cost)
        {
            S8Debug.LogMethod();
            return false;
        }

		public bool SpendCurrency(ICurrencyCost cost, int currencyId)
		{
			return false;
		}

		public bool SpendAllCurrency(ICurrencyCost cost)
		{
			return false;
		}

		public bool GainCurrency(ICurrencyReward currencyReward)
		{
			return false;
		}

		public bool GainCurrency(ICurrencyAmount currencyAmount)
		{
			return false;
		}

		public double GetFavorExchangeRateForCurrencyAtLevel(int currencyId, int level)
		{
            S8Debug.LogMethod();
            return 0.0;
        }
	}
}
