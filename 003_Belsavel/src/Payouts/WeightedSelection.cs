using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Payouts
{
    public static class WeightedSelection
    {
        /// <summary>
        /// Each element is chosen with a chance in proportion to its weight; elements weighing
        /// nothing are never chosen. Default when the list or its total weight is empty.
        /// </summary>
        public static T SelectRandomElement<T>(IList<T> elements, IRandomProvider randomProvider) where T : IWeightedObject
        {
            if (elements == null)
            {
                return default(T);
            }
            int totalWeight = 0;
            for (int i = 0; i < elements.Count; i++)
            {
                totalWeight += System.Math.Max(0, elements[i].Weight);
            }
            if (totalWeight <= 0)
            {
                return default(T);
            }
            int pick = randomProvider.GetRandomIntegerInRange(0, totalWeight);
            for (int i = 0; i < elements.Count; i++)
            {
                pick -= System.Math.Max(0, elements[i].Weight);
                if (pick < 0)
                {
                    return elements[i];
                }
            }
            return default(T);
        }
    }
}
