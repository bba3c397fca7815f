/*
 * Null-object ICurrencyAmount served as a lazily created singleton. It reports id 0 and amount 0,
 * and refuses every spend and gain. The lookups in the extension classes return it when nothing
 * matches, and ICurrencyAmountExtensions.IsValid recognises it by its exact type.
 */
using Belsavel.Core;

namespace Belsavel.Currency
{
	public class NullCurrencyAmount : ICurrencyAmount
	{
		#region Singleton
		private static NullCurrencyAmount _instance;
		private static object _lock = new object();
		/// <summary>
		/// Creation happens under _lock, so concurrent first accesses share one instance.
		/// </summary>
		public static NullCurrencyAmount Instance
		{
			get
			{
				lock (_lock)
				{
					if (_instance == null)
					{
						_instance = new NullCurrencyAmount ();
					}
					return _instance;
				}
			}
		}
		#endregion

		private HookList<ICurrencyAmount, long> _nullHookList = new NullHookList<ICurrencyAmount, long> ();
		private IHook<ICurrencyAmount, long> _gainHook = new NullHook<ICurrencyAmount, long> ();

		public NullCurrencyAmount()
		{
		}

		#region ICurrencyAmount Implementation
		public HookList<ICurrencyAmount,long> AmountHookList
		{
			get
			{
				return _nullHookList;
			}
		}

		public IHook<ICurrencyAmount, long> GainHook
		{
			get
			{
				return _gainHook;
			}
			// Assignments are discarded, so GainHook always returns the NullHook created with the
			// instance.
			set
			{

			}
		}

		public int CurrencyId
		{
			get
			{
				return 0;
			}
		}

		public long Amount
		{
			get
			{
				return 0;
			}
		}

		public bool CanSpend(ICurrencyAmount spentAmount)
		{
			return false;
		}

		public bool Spend(ICurrencyAmount currencySpent)
		{
			return false;
		}

		/// <summary>
		/// Logs the call through S8Debug.LogMethod before refusing. Because this always returns
		/// false, CombineAmountList never merges into a null amount.
		/// </summary>
		public bool CanGain(ICurrencyAmount currencyGained)
		{
			S8Debug.LogMethod ();
			return false;
		}

		public bool Gain(ICurrencyAmount currencyGained)
		{
			return false;
		}

		#endregion
	}
}
