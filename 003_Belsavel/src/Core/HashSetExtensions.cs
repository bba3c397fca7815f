/*
 * Helpers for HashSet: an emptiness test that treats null as empty, first-element access, and adds
 * that skip null input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public static class HashSetExtensions
    {
        public static bool IsEmpty<T>(this HashSet<T> set)
        {
            return set == null || set.Count == 0;
        }

        /// <summary>
        /// Returns whatever the set enumerates first, or default(T) when the set is empty.
        /// </summary>
        public static T First<T>(this HashSet<T> set)
        {
            foreach (var element in set)
            {
                return element;
            }
            return default(T);
        }

        public static void UnionWithIfNotNull<T>(this HashSet<T> set, IEnumerable<T> collection)
        {
            if (collection == null)
            {
                return;
            }

            set.UnionWith(collection);
        }

        /// <summary>
        /// Returns true even when the element was already present, because the result of Add is
        /// discarded; it returns false only for null.
        /// </summary>
        public static bool AddIfNotNull<T>(this HashSet<T> set, T element) 
        {
            if (element == null)
            {
                return false;
            }

            set.Add(element);

            return true;
        }
    }
}
