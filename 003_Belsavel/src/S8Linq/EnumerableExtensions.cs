/*
 * These extension methods run their loop at once and return a new List instead of deferring the
 * work. TakeFirst and All return a single value. Each predicate or selector runs once per element,
 * in order. Cast throws on the first element that does not convert.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.S8Linq
{
    /// <summary>
    /// Queries over any sequence; like the list queries they hand back filled lists.
    /// </summary>
    public static class EnumerableExtensions
    {
        public static List<TSource> GetWhereEnumerable<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            var result = new List<TSource>();
            foreach (TSource item in source)
            {
                if (predicate(item))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        public static List<TResult> GetSelectEnumerable<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            var result = new List<TResult>();
            foreach (TSource item in source)
            {
                result.Add(selector(item));
            }
            return result;
        }

        /// <summary>
        /// This array overload sets the list's capacity from Length and indexes directly, so the
        /// list does not grow step by step.
        /// </summary>
        public static List<TResult> Select<TSource, TResult>(this TSource[] source, Func<TSource, TResult> selector)
        {
            var result = new List<TResult>(source.Length);
            for (int i = 0; i < source.Length; i++)
            {
                result.Add(selector(source[i]));
            }
            return result;
        }

        // The first element, or the default value for an empty sequence.
        public static TSource TakeFirst<TSource>(this IEnumerable<TSource> source)
        {
            foreach (TSource item in source)
            {
                // Only the first element is pulled from the sequence, so a long or endless
                // sequence is not run to its end.
                return item;
            }
            return default(TSource);
        }

        /// <summary>
        /// Stops at the first element the predicate rejects. An empty sequence gives true.
        /// </summary>
        public static bool All<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            foreach (TSource item in source)
            {
                if (!predicate(item))
                {
                    return false;
                }
            }
            return true;
        }

        public static List<TSource> ToList<TSource>(this IEnumerable<TSource> source)
        {
            // Copies the elements into a new list, so later changes to the result leave the source
            // untouched.
            return new List<TSource>(source);
        }

        public static List<TResult> Cast<TResult>(this IEnumerable source)
        {
            var result = new List<TResult>();
            foreach (object item in source)
            {
                // An element of another type throws InvalidCastException. A null element passes
                // when TResult is a reference type.
                result.Add((TResult)item);
            }
            return result;
        }

        /// <summary>
        /// The constraint TSource : TResult lets each element convert implicitly, so this overload
        /// cannot fail at a cast.
        /// </summary>
        public static List<TResult> Cast<TSource, TResult>(this List<TSource> source) where TSource : TResult
        {
            var result = new List<TResult>(source.Count);
            for (int i = 0; i < source.Count; i++)
            {
                result.Add(source[i]);
            }
            return result;
        }
    }
}
