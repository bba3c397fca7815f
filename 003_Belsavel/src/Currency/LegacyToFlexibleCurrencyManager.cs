using System;

using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;

namespace Belsavel.Currency
{
	/// <summary>
	/// Maps CurrencyType onto currency ids from SharedConstants and forwards every call to the
	/// multi-currency manager returned by CurrencyManagerFactory.
	/// </summary>
	public class LegacyToFlexibleCurrencyManager : IDisposable, ILegacyCurrencyManager
	{
        private S8Event<CurrencyType> _onUserCurrencyChanged = new S8Event<CurrencyType>();

        public LegacyToFlexibleCurrencyManager()
		{
            // Dispose removes the handler from whatever the factory returns at that time, so both
            // calls must get the same manager for the handler to be removed.
            CurrencyManagerFactory.GetCurrencyManager().OnUserCurrencyChanged += HandleOnUserCurrencyChanged;
        }

        private void HandleOnUserCurrencyChanged(System.Collections.Generic.HashSet<int> currencyIds)
        {
            // Only cash and favor changes are forwarded; other ids in the set are ignored. A set
            // holding both raises two events, cash first.
            if (currencyIds.Contains(SharedConstants.Instance.CashCurrencyId))
            {
                OnUserCurrencyChanged.Invoke(CurrencyType.Cash);
            }
            if (currencyIds.Contains(SharedConstants.Instance.FavorCurrencyId))
            {
                OnUserCurrencyChanged.Invoke(CurrencyType.Favor);
            }
        }

        /// <summary>
        /// Gets or sets the on user currency changed event. This event gets fired
        /// whenever a currency has changed, and this component will broadcast the
        /// data regardless of its cached state.
        /// 
        /// This type of system can generate a lot of events very quickly, so it is
        /// recommended that the listeners check the data broadcast with the cached
        /// value to see if a refresh is REALLY needed.
        /// </summary>
        /// <value>
        /// The on user currency changed event.
        /// </value>
        public S8Event<CurrencyType> OnUserCurrencyChanged
        {
            get { return _onUserCurrencyChanged; }
            set { _onUserCurrencyChanged = value; }
        }

		/// <summary>
		/// Determines whether the User has enough currency to satisfy the cost.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the cost can be satisfied, <c>false</c> otherwise.
		/// </returns>
		/// <param name='cost'>
		/// The cost for the transaction.
		/// </param>
		/// <param name='currencyType'>
		/// The currency involved in the cost.
		/// </param>
		public bool CheckIfUserCanAfford(int cost, CurrencyType currencyType)
		{
			// Wrapped as a single-currency cost, which defaults to require-all.
			GameCurrencyCost currencyCost = new GameCurrencyCost(CurrencyIdForCurrencyType(currencyType), cost);
			return CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(currencyCost);
		}

		/// <summary>
		/// Determines how much of a certain currency is missing from the User to
		/// satisfy the transaction.
		/// </summary>
		/// <returns>
		/// The currency missing.
		/// </returns>
		/// <param name='cost'>
		/// The cost needed for the transaction.
		/// </param>
		/// <param name='currencyType'>
		/// The currency involved in the cost.
		/// </param>
		public int CurrencyMissing(int cost, CurrencyType currencyType)
		{
            ICurrencyAmount currencyAmount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(CurrencyIdForCurrencyType(currencyType));
            // The long balance is narrowed to int before subtracting. Example: cost 30, balance
            // 100 gives -70.
            return cost - (int)currencyAmount.Amount;
        }

		/// <summary>
		/// Spends the currency from the User's account. Will return true if the
		/// transaction completed successfully. Will return false if the User does
		/// not have enough currency of the specified variant to pay for the 
		/// transaction.
		/// </summary>
		/// <returns>
		/// <c>true</c>, if currency was spent, <c>false</c> otherwise.
		/// </returns>
		/// <param name='cost'>
		/// The cost for the transaction.
		/// </param>
		/// <param name='currencyType'>
		/// The currency involved in the cost.
		/// </param>
		public bool SpendCurrency(int cost, CurrencyType currencyType)
		{
            GameCurrencyCost currencyCost = new GameCurrencyCost(CurrencyIdForCurrencyType(currencyType), cost);
            return CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(currencyCost);
        }

		/// <summary>
		/// Adds the currency amount to the user account.
		/// </summary>
		/// <returns>
		/// <c>void</c>
		/// </returns>
		/// <param name='value'>
		/// The reward amount of specified currency.
		/// </param>
		/// <param name='currencyType'>
		/// The currency involved in the reward.
		/// </param>
		public void AddCurrency(int value, CurrencyType currencyType)
		{
            // A new GameCurrencyAmount has no explicit gain hook, so it uses the default gain hook
            // for its currency id.
            GameCurrencyAmount currencyAmount = new GameCurrencyAmount(CurrencyIdForCurrencyType(currencyType), value);
            CurrencyManagerFactory.GetCurrencyManager().GainCurrency(currencyAmount);
        }

		/// <summary>
		/// Gets the currency amount from the User account.
		/// </summary>
		/// <returns>
		/// The currency amount.
		/// </returns>
		/// <param name='currencyType'>
		/// The currency type.
		/// </param>
		public int CurrencyAmount(CurrencyType currencyType)
		{
			// Cash, favor, cash2 and food are looked up here. Every other type reads from this
			// NullCurrencyAmount.
			ICurrencyAmount currencyAmount = new NullCurrencyAmount();
			switch (currencyType)
			{
			case CurrencyType.Cash:
				currencyAmount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(SharedConstants.Instance.CashCurrencyId);
				break;
			case CurrencyType.Favor:
				currencyAmount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(SharedConstants.Instance.FavorCurrencyId);
				break;
			case CurrencyType.Cash2:
				currencyAmount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(SharedConstants.Instance.Cash2CurrencyId);
				break;
			case CurrencyType.Food:
				currencyAmount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(SharedConstants.Instance.FoodCurrencyId);
				break;
			}

            return (int)currencyAmount.Amount;
        }

		/// <summary>
		/// Formats the currency amount for any UI display.
		/// </summary>
		/// <returns>
		/// The currency string.
		/// </returns>
		/// <param name='amount'>
		/// Amount of currency.
		/// </param>
		public string FormatCurrencyString(int amount)
		{
			if (amount <= 0)
            {
                return SharedStrings.NoCost;
            }
            return amount.ToString("n0");
		}

		public void Dispose()
		{
            CurrencyManagerFactory.GetCurrencyManager().OnUserCurrencyChanged -= HandleOnUserCurrencyChanged;
        }

        /// <summary>
        /// Maps four legacy types to configured ids. Any other type gives 0, which callers pass on
        /// as a currency id.
        /// </summary>
        private int CurrencyIdForCurrencyType(CurrencyType currencyType)
        {
            int currencyId = 0;
            switch (currencyType)
            {
            case CurrencyType.Cash:
                currencyId = SharedConstants.Instance.CashCurrencyId;
                break;
            case CurrencyType.Favor:
                currencyId = SharedConstants.Instance.FavorCurrencyId;
                break;
            case CurrencyType.Cash2:
                currencyId = SharedConstants.Instance.Cash2CurrencyId;
                break;
            case CurrencyType.Food:
                currencyId = SharedConstants.Instance.FoodCurrencyId;
                break;
            default:
                currencyId = 0;
                break;
            }
            return currencyId;
        }
	}
}
