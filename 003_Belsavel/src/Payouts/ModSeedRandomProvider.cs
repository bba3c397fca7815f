using System;
using Belsavel.Core;

namespace Belsavel.Payouts
{
    /// <summary>
    /// Picks values from the seed alone (the seed modulo the range), so the same seed always gives
    /// the same choice. Integer ranges exclude max.
    /// </summary>
    public class ModSeedRandomProvider : IRandomProvider
    {
        const int kFloatSteps = 1000000;

        long _seed;

        public void SetSeed(int seed)
        {
            _seed = Math.Abs((long)seed);
        }

        public int GetRandomIntegerInRange(int min, int max)
        {
            long range = (long)max - min;
            return range <= 0 ? min : (int)(min + _seed % range);
        }

        public float GetRandomFloatInRange(float min, float max)
        {
            return min + (max - min) * ((_seed % kFloatSteps) / (float)kFloatSteps);
        }
    }
}
