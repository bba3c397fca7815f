/*
 * Gives implementing messages read-only access to their embedded CoinPackageMessage.
 */
namespace Belsavel.CurrencyShop
{
	public interface ICoinPackageMessage
	{
		CoinPackageMessage BaseCoinPackage { get; }
	}
}
