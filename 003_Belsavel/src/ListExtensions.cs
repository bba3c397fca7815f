using System;
using System.Collections.Generic;

namespace Belsavel
{
    public static class ListExtensions
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// True for an empty sequence (list, array, queue, string, ...); null counts as empty.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> sequence)
        {
            if (sequence == null)
            {
                return true;
            }
            var collection = sequence as ICollection<T>;
            if (collection != null)
            {
                return collection.Count == 0;
            }
            using (var enumerator = sequence.GetEnumerator())
            {
                return !enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Shuffles in place (Fisher-Yates).
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            lock (_random)
            {
                Shuffle(list, _random);
            }
        }

        /// <summary>
        /// Shuffles in place in an order fixed by the seed: the same seed and list give the same order.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list, int seed)
        {
            Shuffle(list, new Random(seed));
        }

        private static void Shuffle<T>(IList<T> list, Random random)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                T swap = list[i];
                list[i] = list[j];
                list[j] = swap;
            }
        }
    }
}
