/*
 * Wraps Unity PlayerPrefs with bool, long and array accessors. Bools are stored as the ints 0 and
 * 1, and longs as invariant-culture decimal strings. Arrays are one string whose elements are
 * joined by a control-character separator, and number arrays pass through that string-array format
 * one number per element.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// PlayerPrefs for types it lacks. Longs and arrays are stored as text; a missing key reads as
    /// the default, and a missing array as an empty array.
    /// </summary>
    public static class PlayerPrefsX
    {
        /// <summary>
        /// An element containing this character is split in two when read back.
        /// </summary>
        private const char kSeparator = '\u001F';

        public static int GetInt(string key, int defaultValue = 0) { return PlayerPrefs.GetInt(key, defaultValue); }
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }

        public static bool GetBool(string key, bool defaultValue = false)
        {
            // Any nonzero stored int reads as true.
            return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
        }

        public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }

        /// <summary>
        /// Also reads a key that was last written with SetInt.
        /// </summary>
        public static long GetLong(string key, long defaultValue = 0)
        {
            if (!PlayerPrefs.HasKey(key))
            {
                return defaultValue;
            }
            long value;
            if (long.TryParse(PlayerPrefs.GetString(key, string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            // Reached when the key holds no parsable string, for example an int written by SetInt.
            // The default is cast to int only for this read.
            return PlayerPrefs.GetInt(key, (int)defaultValue);
        }

        public static void SetLong(string key, long value)
        {
            PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void UnsetLong(string key) { PlayerPrefs.DeleteKey(key); }

        public static string[] GetStringArray(string key)
        {
            string stored = PlayerPrefs.GetString(key, string.Empty);
            // An empty stored string stands for both a missing key and an empty array. For
            // example, an array holding one empty string is written as "" and reads back as an
            // empty array.
            return string.IsNullOrEmpty(stored) ? new string[0] : stored.Split(kSeparator);
        }

        public static void SetStringArray(string key, string[] values)
        {
            PlayerPrefs.SetString(key, string.Join(kSeparator.ToString(), values ?? new string[0]));
        }

        public static int[] GetIntArray(string key)
        {
            // int.Parse throws on any element that is not an integer, for example when the key
            // holds an array of words.
            return Array.ConvertAll(GetStringArray(key), s => int.Parse(s, CultureInfo.InvariantCulture));
        }

        public static void SetIntArray(string key, int[] values)
        {
            SetStringArray(key, Array.ConvertAll(values ?? new int[0], v => v.ToString(CultureInfo.InvariantCulture)));
        }

        public static long[] GetLongArray(string key)
        {
            return Array.ConvertAll(GetStringArray(key), s => long.Parse(s, CultureInfo.InvariantCulture));
        }

        public static void SetLongArray(string key, long[] values)
        {
            SetStringArray(key, Array.ConvertAll(values ?? new long[0], v => v.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
