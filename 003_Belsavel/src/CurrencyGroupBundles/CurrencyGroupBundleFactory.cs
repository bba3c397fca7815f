/*
 * Static holder for the active ICurrencyGroupBundleDataList. Get lazily falls back to a
 * NullCurrencyGroupBundleDataList until a real list is set.
 */
using Belsavel.CurrencyGroupBundles;

using Belsavel.Currency;
using Belsavel.Core;


namespace Belsavel.CurrencyGroupBundles
{
	public class CurrencyGroupBundleFactory
	{
		static ICurrencyGroupBundleDataList _currencyGroupBundleDataList;
		public CurrencyGroupBundleFactory ()
		{
		}

		public static ICurrencyGroupBundleDataList GetCurrencyGroupBundleDataList()
		{
			if(_currencyGroupBundleDataList == null)
			{
				_currencyGroupBundleDataList = new NullCurrencyGroupBundleDataList();
			}

			return _currencyGroupBundleDataList;
		}

		/// <summary>
		/// Passing null makes the next Get create a fresh null list.
		/// </summary>
		public static void SetCurrencyGroupBundleDataList(ICurrencyGroupBundleDataList currencyGroupBundleDataList)
		{
			_currencyGroupBundleDataList = currencyGroupBundleDataList;
		}
	}
}
