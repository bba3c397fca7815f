/*
 * Array-specific First, FirstOrDefault, Contains and Count that index the array directly instead
 * of enumerating it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belsavel.S8Linq
{
    public static class ArrayExtensions
    {

        public static TSource First<TSource>(this TSource[] source)
        {
            if (source == null)
            {
                // Null and empty arrays both throw here, while FirstOrDefault throws only on null
                // and returns default(TSource) for an empty array.
                throw new ArgumentNullException("Array.First(): source is null.");
            }

            if (source.Length == 0)
            {
                throw new InvalidOperationException("Array.First(): The source sequence is empty.");
            }

            return source[0];
        }

        public static TSource FirstOrDefault<TSource>(this TSource[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.FirstOrDefault(): source is null.");
            }

            return source.Length == 0
                ? default(TSource)
                : source[0];
        }
        
        /// check if object is an element of an array
        public static bool Contains<TSource>(this TSource[] source, TSource value)
        {
            // Array.IndexOf uses default equality and throws on a null array; Count instead fails
            // with a NullReferenceException on null.
            return Array.IndexOf(source, value) > -1;
        }

        public static int Count<TSource>(this TSource[] source)
        {
            return source.Length;
        }
    }
}
