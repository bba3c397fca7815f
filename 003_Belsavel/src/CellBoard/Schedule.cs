using System;
using System.Collections.Generic;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Values that change at given keys (e.g. the cost of each queue slot): the current value for a
    /// key is the one scheduled at the greatest key not above it.
    /// </summary>
    public class Schedule<TKey, TValue> where TKey : IComparable<TKey>
    {
        private readonly SortedList<TKey, TValue> _entries;

        public Schedule(IDictionary<TKey, TValue> entries)
        {
            _entries = new SortedList<TKey, TValue>(entries ?? new Dictionary<TKey, TValue>());
        }

        public TValue GetCurrentValue(TKey key, TValue defaultValue)
        {
            TValue current = defaultValue;
            foreach (var entry in _entries)
            {
                if (entry.Key.CompareTo(key) > 0)
                {
                    break;
                }
                current = entry.Value;
            }
            return current;
        }
    }
}
