using Belsavel.Core;

namespace Belsavel.Currency
{
	/// <summary>
	/// Null-object ICurrencyCost singleton. It holds no amounts and does not require all
	/// currencies. Adding to or multiplying it logs the call and returns the same singleton,
	/// ignoring the argument.
	/// </summary>
	public class NullCurrencyCost : ICurrencyCost
	{
		#region Singleton
		private static NullCurrencyCost _instance;
		private static object _lock = new object();
		public static NullCurrencyCost Instance
		{
			get
			{
				lock (_lock)
				{
					if (_instance == null)
					{
						_instance = new NullCurrencyCost ();
					}
					return _instance;
				}
			}
		}
		#endregion

		public NullCurrencyCost()
		{
		}

		#region ICurrencyCost Implementation
		/// <summary>
		/// Each read returns a new empty array, so every loop over it runs zero times.
		/// </summary>
		public ICurrencyAmount[] CurrencyAmounts
		{
			get
			{
				return new NullCurrencyAmount[]{};
			}
		}

		public bool RequiresAll
		{
			get
			{
				return false;
			}
		}

		public ICurrencyCost AddCost(ICurrencyCost addedCost)
		{
			S8Debug.LogMethod ();
			return NullCurrencyCost.Instance;
		}

		public ICurrencyCost MultiplyCost(long multiplyAmount)
		{
			S8Debug.LogMethod ();
			return NullCurrencyCost.Instance;
		}
		#endregion
	}
}
