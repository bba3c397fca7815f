/*
 * Computes a prorated fertilize cost from maturity, base cost and seconds to maturity;
 * timeInterval defaults to 1.
 */
namespace Belsavel.Currency
{
    public interface ICurrencyConverter
    {
        int ProratedFertilizeCost(int maturity, int baseFertilizeCost, int secondsToMaturity, int timeInterval = 1);
    }
}
