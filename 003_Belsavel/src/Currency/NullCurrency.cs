/*
 * Null-object ICurrency that reports currency id 0 and constant name and thumbnail strings.
 */
namespace Belsavel.Currency
{
	public class NullCurrency : ICurrency
	{
		public NullCurrency()
		{
		}

		#region ICurrency implementation

		public int CurrencyId
		{
			get
			{
				return 0;
			}
		}

		public string Name
		{
			get
			{
				return "Empty Currency";
			}
		}

		public string Thumbnail
		{
			get
			{
				return "doober_thumb_2301030";
			}
		}

		#endregion
	}
}
