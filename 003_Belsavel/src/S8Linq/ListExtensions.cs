/*
 * List versions of filter, map, sum and first-match. Each walks the list by index and returns a
 * finished result at once.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.S8Linq
{
    /// <summary>
    /// List queries that hand back lists (no deferred enumeration, no LINQ iterators).
    /// </summary>
    public static class ListExtensions
    {
        public static List<TSource> Where<TSource>(this List<TSource> source, Func<TSource, bool> predicate)
        {
            var result = new List<TSource>();
            for (int i = 0; i < source.Count; i++)
            {
                if (predicate(source[i]))
                {
                    result.Add(source[i]);
                }
            }
            return result;
        }

        public static List<TResult> Select<TSource, TResult>(this List<TSource> source, Func<TSource, TResult> selector)
        {
            // The capacity is set from Count because the result has exactly one entry per source
            // element.
            var result = new List<TResult>(source.Count);
            for (int i = 0; i < source.Count; i++)
            {
                result.Add(selector(source[i]));
            }
            return result;
        }

        public static int Sum<TSource>(this IList<TSource> source, Func<TSource, int> selector)
        {
            int sum = 0;
            for (int i = 0; i < source.Count; i++)
            {
                // The total is kept as an int, so callers must keep it within int range. An empty
                // list sums to 0.
                sum += selector(source[i]);
            }
            return sum;
        }

        public static TSource FirstOrDefault<TSource>(this IList<TSource> source, Func<TSource, bool> predicate)
        {
            for (int i = 0; i < source.Count; i++)
            {
                if (predicate(source[i]))
                {
                    return source[i];
                }
            }
            // No match, or an empty list, gives the default value, so a found zero or null looks
            // the same as no match.
            return default(TSource);
        }
    }
}
