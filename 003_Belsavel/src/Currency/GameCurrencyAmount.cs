/*
 * Holds one currency id and a stored amount from a GameCurrencyAmountMessage, and checks and
 * applies spends and gains against it. Reads of Amount pass the stored value through
 * AmountHookList, while Spend and Gain change the stored value itself.
 */
using System;
using Belsavel.Core;

namespace Belsavel.Currency
{
    public class GameCurrencyAmount : ICurrencyAmount, IConfigurable<GameCurrencyAmountMessage>
    {
        const string kFeatureName = "Currency";

        private GameCurrencyAmountMessage _message;

        private IHook<ICurrencyAmount, long> _gainHook = null;

        ///
        /// Hooks
        /// 
        private HookList<ICurrencyAmount, long> _amountHookList = new SummatedLongHookList<ICurrencyAmount>();

		public GameCurrencyAmount(GameCurrencyAmountMessage data)
        {
            Configure(data);
        }

        /// <summary>
        /// Builds a fresh message, so an amount made this way shares no message with any other
        /// object.
        /// </summary>
        public GameCurrencyAmount(int currencyId, long amount)
        {
            _message = new GameCurrencyAmountMessage(currencyId, amount);
        }

        public HookList<ICurrencyAmount, long> AmountHookList
        {
            get 
            {
                return _amountHookList;
            }
        }
        
        /// <summary>
        /// With no hook assigned, the getter asks DefaultCurrencyAmountGainHookFactory on every
        /// read instead of storing the result, so a factory set later still takes effect.
        /// </summary>
        public IHook<ICurrencyAmount, long> GainHook
        {
            get
            {
                if (_gainHook == null)
                {
                    return DefaultCurrencyAmountGainHookFactory.GetDefaultGainHook(CurrencyId);
                }
                return _gainHook;
            }
            set
            {
                _gainHook = value;
            }
        }


        #region GameCurrencyAmount methods

        /// <summary>
		/// Gets the currency id.
		/// </summary>
		/// <value>The currency identifier.</value>
		public int CurrencyId
        {
            get
            {
                return _message.currencyId;
            }
        }

        /// <summary>
		/// Gets the amount.
		/// </summary>
        /// <value>The amount.</value>
        public long Amount
        {
            get
            {
                // The value returned is the hook list's result for the stored amount, which may
                // differ from _message.amount.
                return AmountHookList.Apply(this, _message.amount);
            }
        }
        #endregion

        #region IConfigurable methods

        /// <summary>
        /// Configures the GameCurrencyAmount to match the data from message.
        /// </summary>
        /// <param name="message">Message.</param>
        public void Configure(GameCurrencyAmountMessage message)
        {
            _message = message;
        }

        #endregion

        public bool CanSpend(ICurrencyAmount spentAmount)
        {
            return CanSpendInternal(spentAmount, false);
        }

        public bool Spend(ICurrencyAmount spentAmount)
        {
            if (CanSpendInternal(spentAmount, true) == false)
            {
                return false;
            }

            // The check compares against the hooked Amount, but the subtraction works on the
            // stored value, floored at 0; stored 10 minus a spend of 4 leaves 6.
            _message.amount = Math.Max(0, _message.amount - spentAmount.Amount);

            return true;
        }

        public bool CanGain(ICurrencyAmount gainedAmount)
        {
            return CanGainInternal(gainedAmount, false);
        }

        public bool Gain(ICurrencyAmount gainedAmount)
        {
            if (CanGainInternal(gainedAmount, true) == false)
            {
                return false;
            }

            // The gained amount's own GainHook, not this one's, gets this target and the raw
            // gained Amount, and only what it returns is added; a cap hook may return less or 0,
            // yet Gain still reports true.
            _message.amount += gainedAmount.GainHook.GetValue(this, gainedAmount.Amount);

            return true;
        }

        private bool CanSpendInternal(ICurrencyAmount spentAmount, bool logError)
        {
            if (CurrencyId != spentAmount.CurrencyId)
            {
                return false;
            }

            // Checks run in order: currency id must match, the hooked Amount must cover the spend,
            // and the spend must not be negative; a spend of 0 passes.
            if (Amount < spentAmount.Amount)
            {
                return false;
            }

            if (spentAmount.Amount < 0)
            {
                return false;
            }

            return true;
        }

        private bool CanGainInternal(ICurrencyAmount gainedAmount, bool logError)
        {
            if (CurrencyId != gainedAmount.CurrencyId)
            {
                return false;
            }

            if (gainedAmount.Amount < 0)
            {
                return false;
            }

            return true;
        }
    }
}
