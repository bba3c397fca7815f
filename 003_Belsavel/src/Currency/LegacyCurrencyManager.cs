using System;

using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Currency
{
	/// <summary>
	/// Reads and writes cash and favor directly on UserInfo.Instance. Any other CurrencyType reads
	/// as 0, and writes to it are dropped, though the change event still fires.
	/// </summary>
	public class LegacyCurrencyManager : IDisposable, ILegacyCurrencyManager
	{
        private S8Event<CurrencyType> _onUserCurrencyChanged = new S8Event<CurrencyType>();

		public LegacyCurrencyManager()
		{
			// The handler is on a static event, so this instance stays referenced until Dispose
			// removes it.
			GameContextController.OnGameContextUpdated += OnGameContextUpdated;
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

        private void OnGameContextUpdated(System.Collections.Generic.Dictionary<string, object> updatedKeys)
        {
            // Any UserInfo refresh is reported as a LevelExperience change; listeners compare
            // against their cached values to decide whether to refresh.
            if (updatedKeys.ContainsKey("UserInfo"))
            {
                OnUserCurrencyChanged.Invoke(CurrencyType.LevelExperience);
            }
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
			// A negative cost is never affordable, which also stops SpendCurrency from adding
			// currency.
			return (cost >= 0 && CurrencyMissing(cost, currencyType) <= 0);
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
			// Can be negative. Example: cost 30 with a balance of 100 gives -70, meaning a
			// surplus.
			return cost - CurrencyAmount(currencyType);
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
			if (!CheckIfUserCanAfford(cost, currencyType))
			{
				return false;
			}
			// Affordability was checked above, so this result is at least 0.
			int afterTransactionCurrencyAmount = CurrencyAmount(currencyType) - cost;
			
			SetCurrencyAmount(afterTransactionCurrencyAmount, currencyType);
			return true;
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
			int afterTransactionCurrencyAmount = CurrencyAmount(currencyType) + value;
			// A negative value subtracts, and the result is floored at 0. Example: balance 50,
			// value -80 stores 0.
			if (afterTransactionCurrencyAmount < 0)
			{
				afterTransactionCurrencyAmount = 0;
			}
			SetCurrencyAmount(afterTransactionCurrencyAmount, currencyType);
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
            int currencyAmount = 0;
			switch (currencyType)
			{
			case CurrencyType.Cash:
				currencyAmount = UserInfo.Instance.Cash;
				break;
			case CurrencyType.Favor:
                currencyAmount = UserInfo.Instance.FavorAmount;
				break;
			}
			
			return currencyAmount;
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
			// Zero and negative amounts show the shared no-cost text instead of a number.
			if (amount <= 0)
            {
                return SharedStrings.NoCost;
            }
            // "n0" gives culture group separators and no decimals, e.g. 12345 as 12,345.
            return amount.ToString("n0");
		}

		public void Dispose()
		{
            GameContextController.OnGameContextUpdated -= OnGameContextUpdated;
		}

		private void SetCurrencyAmount(int value, CurrencyType currencyType)
		{
			switch (currencyType)
			{
			case CurrencyType.Cash:
				UserInfo.Instance.Cash = value;
                    break;
			case CurrencyType.Favor:
				UserInfo.Instance.FavorAmount = value;
				break;
			}
			// Fires even when the value did not change or the type has no backing field.
			OnUserCurrencyChanged.Invoke(currencyType);
		}
	}
}
