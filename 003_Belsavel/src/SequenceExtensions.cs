using System.Collections.Generic;

namespace Belsavel
{
    public static class SequenceExtensions
    {
        /// <summary>
        /// The first element, or the default value for a null or empty sequence.
        /// </summary>
        public static T GetFirst<T>(this IEnumerable<T> sequence)
        {
            if (sequence == null)
            {
                return default(T);
            }
            var list = sequence as IList<T>;
            if (list != null)
            {
                return list.Count > 0 ? list[0] : default(T);
            }
            foreach (T item in sequence)
            {
                return item;
            }
            return default(T);
        }

        /// <summary>
        /// True when index is a valid position in the collection.
        /// </summary>
        public static bool ContainsIndex<T>(this ICollection<T> collection, int index)
        {
            return collection != null && index >= 0 && index < collection.Count;
        }

        /// <summary>
        /// The element at index, or the default value when index is outside the list.
        /// </summary>
        public static T GetValueOrDefault<T>(this IList<T> list, int index)
        {
            return list != null && index >= 0 && index < list.Count ? list[index] : default(T);
        }

        public static T GetValueOrDefault<T>(this IList<T> list, int index, T defaultValue)
        {
            return list != null && index >= 0 && index < list.Count ? list[index] : defaultValue;
        }
    }
}
