/*
 * Keeps an int per key in a dictionary, and in a list each key in the order it was first
 * incremented. Enumeration walks that list and reads each count from the dictionary.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Counts per key; enumerates key and count pairs in the order keys were first counted.
    /// </summary>
    public class CountMap<T> : IEnumerable<KeyValuePair<T, int>>
    {
        private readonly Dictionary<T, int> _counts = new Dictionary<T, int>();
        private readonly List<T> _order = new List<T>();

        public void Increment(T key, int amount)
        {
            int count;
            if (!_counts.TryGetValue(key, out count))
            {
                // A key is listed once, on its first increment, even when the amount is zero or
                // negative.
                _order.Add(key);
            }
            _counts[key] = count + amount;
        }

        public int GetCount(T key)
        {
            int count;
            // Keys never incremented count as 0.
            return _counts.TryGetValue(key, out count) ? count : 0;
        }

        public IEnumerator<KeyValuePair<T, int>> GetEnumerator()
        {
            foreach (var key in _order)
            {
                // Incrementing a new key during enumeration changes the list and makes its
                // enumerator throw.
                yield return new KeyValuePair<T, int>(key, _counts[key]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
