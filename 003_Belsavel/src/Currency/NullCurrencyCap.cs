/*
 * Null-object ICurrencyCap singleton. It has id 0 and cap 0, and refuses every addition to its
 * cap.
 */
using UnityEngine;

namespace Belsavel.Currency
{
	public class NullCurrencyCap : ICurrencyCap
	{
		#region Singleton
		private static NullCurrencyCap _instance;
		private static object _lock = new object();
		/// <summary>
		/// Created lazily under _lock on first access.
		/// </summary>
		public static NullCurrencyCap Instance
		{
			get
			{
				lock (_lock)
				{
					if (_instance == null)
					{
						_instance = new NullCurrencyCap ();
					}
					return _instance;
				}
			}
		}
		#endregion

		#region ICurrencyCaps implementation
		public int CurrencyId
		{
			get
			{
				return 0;
			}
		}

		public long GetCapAmount()
		{
			return 0;
		}

		public bool CanAddToCapAmount(ICurrencyAmount addAmount)
		{
			return false;
		}

		public bool AddToCapAmount(ICurrencyAmount addAmount)
		{
			return false;
		}
		#endregion
	}
}
