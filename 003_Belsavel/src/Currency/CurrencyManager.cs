/*
 * Translates the game's own nested CurrencyType into the legacy Belsavel.Currency.CurrencyType.
 * Affordability checks, shortfall queries, spending and granting then go to the manager that
 * LegacyCurrencyManagerFactory returns, which is fetched again on every call.
 */
namespace Belsavel.Currency
{
	/// <summary>
	/// The city-builder's view of the legacy currencies: each call goes to the legacy currency
	/// manager with its own currency names mapped to CurrencyType.
	/// </summary>
	public class CurrencyManager
	{
		/// <summary>
		/// The numbers match the legacy Cash, Favor, Cash2 and Food values, but ToLegacy maps the
		/// four cases one by one instead of casting.
		/// </summary>
		public enum CurrencyType
		{
			CASH = 0,
			FAVORPOINTS = 1,
			CASH2 = 2,
			FOOD = 3,
		}

		public static CurrencyManager Instance
		{
			get { return Singleton<CurrencyManager>.Instance; }
		}

		public static Belsavel.Currency.CurrencyType ToLegacy(CurrencyType currencyType)
		{
			switch (currencyType)
			{
				case CurrencyType.CASH: return Belsavel.Currency.CurrencyType.Cash;
				case CurrencyType.FAVORPOINTS: return Belsavel.Currency.CurrencyType.Favor;
				case CurrencyType.CASH2: return Belsavel.Currency.CurrencyType.Cash2;
				case CurrencyType.FOOD: return Belsavel.Currency.CurrencyType.Food;
				// Any other value, such as an integer 7 cast to CurrencyType, becomes INVALID and
				// is passed on to the legacy manager in that form.
				default: return Belsavel.Currency.CurrencyType.INVALID;
			}
		}

		public bool CheckIfUserCanAfford(int cost, CurrencyType currencyType)
		{
			return LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(cost, ToLegacy(currencyType));
		}

		public int CurrencyMissing(int cost, CurrencyType currencyType)
		{
			return LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyMissing(cost, ToLegacy(currencyType));
		}

		public bool SpendCurrency(int cost, CurrencyType currencyType)
		{
			return LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(cost, ToLegacy(currencyType));
		}

		public void AddCurrency(int value, CurrencyType currencyType)
		{
			LegacyCurrencyManagerFactory.GetCurrencyManager().AddCurrency(value, ToLegacy(currencyType));
		}
	}
}
