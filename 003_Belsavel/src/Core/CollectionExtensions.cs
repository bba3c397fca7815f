/*
 * Null-tolerant helpers for arrays and lists: a null-or-empty check, adding only non-null items,
 * and reading the last element.
 */
using System.Collections.Generic;

namespace Belsavel.Core
{
    public static class CollectionExtensions
    {
        public static bool IsNullOrEmpty<T>(this T[] array)
        {
            return array == null || array.Length == 0;
        }

        /// <summary>
        /// Unlike the other helpers here, this throws NullReferenceException on a null collection.
        /// </summary>
        public static int Count<T>(this ICollection<T> collection)
        {
            return collection.Count;
        }

        public static bool AddIfNotNull<T>(this List<T> list, T element)
        {
            // For a non-nullable value type T this test is never true, so such elements are always
            // added and true is returned.
            if (element == null)
            {
                return false;
            }
            list.Add(element);
            return true;
        }

        public static void AddRangeIfNotNull<T>(this List<T> list, IEnumerable<T> elements)
        {
            if (elements != null)
            {
                list.AddRange(elements);
            }
        }

        // The last element, or the default value for a null or empty list.
        public static T GetLast<T>(this List<T> list)
        {
            return list == null || list.Count == 0 ? default(T) : list[list.Count - 1];
        }
    }
}
