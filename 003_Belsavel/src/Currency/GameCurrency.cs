/*
 * Exposes a currency's id, name and thumbnail by reading them straight from the
 * GameCurrencyMessage it holds, so calling Configure with a new message changes every later read.
 */
using Belsavel.Core;

namespace Belsavel.Currency
{
    public class GameCurrency : ICurrency, IConfigurable<GameCurrencyMessage>
    {
		private GameCurrencyMessage _message;

		public GameCurrency(GameCurrencyMessage data)
        {
            Configure(data);
        }

        /// <returns>ICurrency.CurrencyId</returns>
        public int CurrencyId
        {
            get
            {
				return _message.currencyId;
            }
        }

        /// <returns>ICurrency.Name</returns>
        public string Name
        {
            get
            {
				return _message.name;
            }
        }

        /// <returns>ICurrency.Thumbnail</returns>
        public string Thumbnail
        {
            get
            {
				return _message.displayImage;
            }
        }

        #region IConfigurable

        /// <summary>
        /// Configures the GameCurrency to match the data from the message.
        /// </summary>
        public void Configure(GameCurrencyMessage message)
        {
            // Nothing else is derived from the message, so replacing it is all that configuring
            // takes.
            _message = message;
        }

        #endregion
    }
}
