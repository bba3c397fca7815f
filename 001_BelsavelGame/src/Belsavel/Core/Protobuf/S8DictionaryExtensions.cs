/*
 * Extension helpers for any IDictionary: adding a key-value pair, overwriting by key, exporting to
 * parallel key and value arrays, and importing from them.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
	internal static class S8DictionaryExtensions
	{
		public static void Add<K, V>(this IDictionary<K, V> dictionary, KeyValuePair<K, V> keyValuePair)
		{
			dictionary.Add(keyValuePair.Key, keyValuePair.Value);
		}

		/// <summary>
		/// Removes any existing entry before adding, so a repeated key replaces its value instead
		/// of throwing.
		/// </summary>
		public static void Update<K, V>(this IDictionary<K, V> dictionary, K key, V value)
		{
			if (dictionary.ContainsKey(key))
			{
				dictionary.Remove(key);
			}
			dictionary.Add(key, value);
		}

		public static void Update<K, V>(this IDictionary<K, V> dictionary, KeyValuePair<K, V> keyValuePair)
		{
			dictionary.Update(keyValuePair.Key, keyValuePair.Value);
		}

		public static void CopyTo<K, V>(this IDictionary<K, V> dictionary, out K[] keys, out V[] values)
		{
			int count = dictionary.Count;
			keys = new K[count];
			values = new V[count];
			dictionary.Keys.CopyTo(keys, 0);
			dictionary.Values.CopyTo(values, 0);
		}

		public static void CopyFrom<K, V>(this IDictionary<K, V> dictionary, K[] keys, V[] values)
		{
			if (keys == null || values == null)
			{
				return;
			}

			// Entries beyond the shorter array's length are ignored, so 3 keys with 2 values
			// import 2 pairs. A later duplicate key overwrites an earlier one.
			int pairCount = Math.Min(keys.Length, values.Length);
			for (int index = 0; index < pairCount; index++)
			{
				dictionary.Update(keys[index], values[index]);
			}
		}

		/// <summary>
		/// Returns default(V) when the key is missing, for example 0 for int.
		/// </summary>
		public static V GetValueOrDefault<K, V>(this IDictionary<K, V> dict, K key)
		{
			V value;
			dict.TryGetValue(key, out value);
			return value;
		}

		public static bool IsEmpty<K, V>(this IDictionary<K, V> dict)
		{
			return dict.Count == 0;
		}
	}
}
