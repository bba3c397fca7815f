/*
 * Read-only model of a boost sale, copied from a BoostSalePackageMessage, with each sale criterion
 * cast to BoostSaleCriteria. A package is rejected for a limited-time sale if SaleLength is not
 * positive, unless that check is skipped. It is also rejected if it carries CanNotAfford while the
 * user can already afford SalePrice in coins.
 */
using System.Collections.Generic;
using MagicSchoolAppMessages;
using MagicSchoolProtobuf;
using Belsavel.Currency;

namespace Belsavel.Items
{
	public class BoostSalePackage
	{
		public BoostSalePackage(BoostSalePackageMessage message)
		{
			Id = message.id;
			BoostId = message.boostId;
			Quantity = message.quantity;
			SalePrice = message.salePrice;
			SaleString = message.saleString;
			SaleLength = message.saleLength;
			IsActive = message.isActive;
			// A null criteria array leaves the list empty, so ContainsCriteria returns false for
			// every value.
			if (message.saleCriteria != null)
			{
				for (int i = 0; i < message.saleCriteria.Length; i++)
				{
					_saleCriteria.Add((BoostSaleCriteria)message.saleCriteria[i]);
				}
			}
		}


		public int Id { get; private set; }

		public int BoostId { get; private set; }

		public int Quantity { get; private set; }

		public int SalePrice { get; private set; }

		public string SaleString { get; private set; }

		public long SaleLength { get; private set; }

		public bool IsActive { get; private set; }

		private List<BoostSaleCriteria> _saleCriteria = new List<BoostSaleCriteria>();


		public bool IsValidForLimitedTimeSale(bool ignoreSaleLength=false)
		{
			if (!ignoreSaleLength && SaleLength <= 0)
			{
				return false;
			}
			// Example: with SalePrice 500, CheckIfUserCanAfford true and CanNotAfford listed, the
			// result is false; without that criterion it is true.
			bool userCanAfford = LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(SalePrice, CurrencyType.COINS);
			if (userCanAfford && ContainsCriteria(BoostSaleCriteria.CanNotAfford))
			{
				return false;
			}
			return true;
		}

		public bool ContainsCriteria(BoostSaleCriteria criteria)
		{
			return _saleCriteria.Contains(criteria);
		}
	}
}
