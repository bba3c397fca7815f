/*
 * Null-object bundle list. It returns null for any product id and 1 as the maximum bonus, which
 * matches the floor of the real list.
 */
using Belsavel.CurrencyGroupBundles;
using Belsavel.Currency;


namespace Belsavel.CurrencyGroupBundles
{
	public class NullCurrencyGroupBundleDataList : ICurrencyGroupBundleDataList
	{
		public NullCurrencyGroupBundleDataList ()
		{
		}

		#region ICurrencyGroupBundleDataList Implementation

		public CurrencyGroupBundleData GetDataForProductId (string productId)
		{
			return null;
		}

		public int GetMaxDisplayBonusAmount ()
		{
			return 1;
		}

		#endregion
	}
}
