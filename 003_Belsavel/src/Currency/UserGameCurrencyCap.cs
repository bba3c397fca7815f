/*
 * ICurrencyCap backed by a UserGameCurrencyCapMessage, built either from an existing message or
 * from an id and amount. The cap only grows through AddToCapAmount, which changes the message's
 * capAmount in place.
 */
namespace Belsavel.Currency
{
	public class UserGameCurrencyCap : ICurrencyCap
	{
		private UserGameCurrencyCapMessage _message;
		public UserGameCurrencyCap(UserGameCurrencyCapMessage message)
		{
			_message = message;
		}

		public UserGameCurrencyCap (int currencyId, long capAmount)
		{
			_message = new UserGameCurrencyCapMessage(currencyId, capAmount);
		}

		#region ICurrencyCaps implementation

		public int CurrencyId
		{
			get
			{
				return _message.currencyId;
			}
		}

		public long GetCapAmount()
		{
			return _message.capAmount;
		}

		/// <summary>
		/// Accepts only amounts of the same currency that are zero or positive. A zero amount
		/// passes and leaves the cap unchanged.
		/// </summary>
		public bool CanAddToCapAmount(ICurrencyAmount addAmount)
		{
			if (addAmount.CurrencyId != _message.currencyId)
			{
				return false;
			}

			if (addAmount.Amount < 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// For example, a cap of 100 plus an accepted amount of 25 becomes 125. A rejected amount
		/// returns false and leaves the cap untouched.
		/// </summary>
		public bool AddToCapAmount(ICurrencyAmount addAmount)
		{
			if(!this.CanAddToCapAmount(addAmount))
			{
				return false;
			}

			_message.capAmount += addAmount.Amount;
			return true;
		}
		#endregion
	}
}
