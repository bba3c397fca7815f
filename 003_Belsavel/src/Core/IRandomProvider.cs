/*
 * Seedable random source returning an int or a float between a given min and max.
 */
using Belsavel.Core.DependencyInjection;

namespace Belsavel.Core
{
    public interface IRandomProvider
    {
        void SetSeed(int seed);

        int GetRandomIntegerInRange(int min, int max);

        float GetRandomFloatInRange(float min, float max);
    }
}
