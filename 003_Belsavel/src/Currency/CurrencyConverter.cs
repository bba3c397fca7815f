using System;

namespace Belsavel.Currency
{
    /// <summary>
    /// The default converter: the cost to skip a wait is the base cost times the share of the wait
    /// still left, counted in whole time intervals and rounded up; nothing once the wait is over.
    /// </summary>
    public class CurrencyConverter : ICurrencyConverter
    {
        public int ProratedFertilizeCost(int maturity, int baseFertilizeCost, int secondsToMaturity, int timeInterval = 1)
        {
            if (secondsToMaturity <= 0 || baseFertilizeCost <= 0)
            {
                return 0;
            }
            if (maturity <= 0 || secondsToMaturity >= maturity)
            {
                return baseFertilizeCost;
            }
            int interval = Math.Max(timeInterval, 1);
            double intervalsLeft = Math.Ceiling((double)secondsToMaturity / interval);
            double intervalsTotal = Math.Ceiling((double)maturity / interval);
            return Math.Min(baseFertilizeCost, (int)Math.Ceiling(baseFertilizeCost * intervalsLeft / intervalsTotal));
        }
    }
}
