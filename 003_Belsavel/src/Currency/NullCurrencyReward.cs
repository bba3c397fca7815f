using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Currency
{
	/// <summary>
	/// Null-object ICurrencyReward with no amounts. Adding a reward to it logs the call and returns
	/// the singleton, ignoring the argument.
	/// </summary>
	public class NullCurrencyReward : ICurrencyReward
	{
		private static NullCurrencyReward _instance;
		/// <summary>
		/// Created lazily on the first access.
		/// </summary>
		public static NullCurrencyReward Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new NullCurrencyReward ();
				}
				return _instance;
			}
		}

		public NullCurrencyReward ()
		{
		}

		#region ICurrencyReward implementation

		/// <summary>
		/// Returns a new empty array on every read.
		/// </summary>
		public ICurrencyAmount[] CurrencyAmounts {
			get {
				return new ICurrencyAmount[0];
			}
		}

		public ICurrencyReward AddReward (ICurrencyReward reward)
		{
			S8Debug.LogMethod ();
			return NullCurrencyReward.Instance;
		}

		#endregion
	}
}
