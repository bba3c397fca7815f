/*
 * Null-object IUserGameCurrencyCapMap singleton. It reports a cap of 0 for every currency id and
 * refuses every addition.
 */
using UnityEngine;

namespace Belsavel.Currency
{
	public class NullUserGameCurrencyCapMap : IUserGameCurrencyCapMap
	{
		#region Singleton
		private static NullUserGameCurrencyCapMap _instance;
		private static object _lock = new object();
		/// <summary>
		/// Created lazily under _lock on first access.
		/// </summary>
		public static NullUserGameCurrencyCapMap Instance
		{
			get
			{
				lock (_lock)
				{
					if (_instance == null)
					{
						_instance = new NullUserGameCurrencyCapMap ();
					}
					return _instance;
				}
			}
		}
		#endregion

		#region IUserGameCurrencyCapMap implementation
		public long GetCurrencyCapAmount(int currencyId)
		{
			return 0;
		}

		public bool AddToCurrencyCapAmount(ICurrencyReward addReward)
		{
			return false;
		}
		#endregion
	}
}
