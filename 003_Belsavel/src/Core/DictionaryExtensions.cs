/*
 * Extension methods for IDictionary that add, replace, read with a fallback and bulk-copy entries.
 * Update is the replace path: it removes an existing key before adding, so callers avoid the
 * duplicate-key exception of Add, and both Update(pair) and the array form of CopyFrom go through
 * it. Several lookup helpers check for a null key before touching the dictionary. The two that
 * create a value on a miss store it, so later lookups return that same instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Belsavel.Core
{
    public static class DictionaryExtensions 
    {
        public static void Add<K, V>(this IDictionary<K, V> dictionary, KeyValuePair <K, V> keyValuePair)
        {
            dictionary.Add(keyValuePair.Key, keyValuePair.Value);
        }

        /// <summary>
        /// A null key is ignored. Otherwise any existing entry is removed and the pair is added, so
        /// Update(d, "a", 2) on {a:1} leaves {a:2}.
        /// </summary>
        public static void Update<K, V> (this IDictionary<K, V> dictionary, K key, V value)
        {
            if (key == null)
            {
                return;
            }

            if (dictionary.ContainsKey(key))
            {
                dictionary.Remove(key);
            }

            dictionary.Add(key, value);
        }

        /// <summary>
        /// With a null key the provider's result is returned but not stored. Otherwise the provider
        /// runs only on the first miss, and later calls return the stored value without calling it.
        /// </summary>
        public static V GetValueOrSet<K, V> (this IDictionary<K, V> dictionary, K key, Func<K,V> valueProvider)
        {
            if (key == null)
            {
                return valueProvider(key);
            }

            if (!dictionary.ContainsKey(key))
            {
                dictionary[key] = valueProvider(key);
            }

            return dictionary[key];
        }

        public static void Update<K, V> (this IDictionary<K, V> dictionary, KeyValuePair<K, V> keyValuePair)
        {
            Update(dictionary, keyValuePair.Key, keyValuePair.Value);
        }

        /// <summary>
        /// Looks up through GetValueOrDefault. When that gives null, an empty list is created and
        /// registered first, so the first call for key k with value x leaves d[k] holding [x].
        /// </summary>
        public static void AddValueToDictionaryList<S, T> (this Dictionary<S, List<T>> dictionary, S key, T value) 
        {
            var list = GetValueOrDefault(dictionary, key);
            if(list == null)
            {
                list = new List<T>();
                dictionary.Add(key, list);
            }
            
            list.Add(value);
        }
        
        /// <summary>
        /// Both arrays are sized to Count. Index i of keys pairs with index i of values when Keys
        /// and Values enumerate in the same order, as they do for Dictionary&lt;K,V&gt;.
        /// </summary>
        public static void CopyTo<K, V> (this IDictionary<K, V> dictionary, 
                                             out K[] keys, out V[] values)
        {
            keys = new K[dictionary.Count];
            values = new V[dictionary.Count];
            dictionary.Keys.CopyTo(keys, 0);
            dictionary.Values.CopyTo(values, 0);
        }
        
        public static void CopyFrom<K, V> (this IDictionary<K, V> dictionary, K[] keys, V[] values)
        {
            // Null arrays leave the dictionary unchanged.
            if (keys == null || values == null)
            {
                return;
            }

            // Only whole pairs are copied: 3 keys and 2 values copy two entries. Through Update,
            // existing keys are overwritten and null keys are skipped.
            int length = Math.Min (keys.Length, values.Length);

            for (int i = 0; i < length; i++)
            {
                dictionary.Update (keys[i], values[i]);
            }
        }

        /// <summary>
        /// Assigning through the indexer overwrites matching keys, and entries of dict1 that are
        /// missing from dict2 are kept.
        /// </summary>
        public static void CopyFrom<K, V> (this IDictionary<K, V> dict1, Dictionary<K, V>dict2)
        {
            foreach (var kv in dict2)
            {
                dict1[kv.Key] = kv.Value;
            }
        }
            
        /// <summary>
        /// A null key returns default(V) without a lookup. On a missing key, TryGetValue leaves
        /// value at default(V).
        /// </summary>
        public static V GetValueOrDefault<K, V> (this IDictionary<K, V> dict, K key)
        {
            if (key == null)
            {
                return default (V);
            }
            V value;
            
            dict.TryGetValue (key, out value);
            return value;
        }
        
        public static V GetValueOrDefault<K, V> (this IDictionary<K, V> dict, K key, V providedValue)
        {
            // ContainsKey is checked first, so a stored default value such as 0 or null is
            // returned instead of providedValue.
            if (!dict.ContainsKey(key))
            {
                return providedValue;
            }
            
            return dict[key];
        }
        
        /// <summary>
        /// Works like GetValueOrSet but builds the value with new V(). A null key gives a fresh
        /// instance that is not stored.
        /// </summary>
        public static V GetValueOrCreateNew<K, V> (this IDictionary<K, V> dict, K key) where V : new()
        {
            if (key == null)
            {
                return new V();
            }
            
            if (!dict.ContainsKey(key))
            {
                dict[key] = new V();
            }
            
            return dict[key];
        }
        
        public static bool IsEmpty<K, V> (this IDictionary<K, V> dict)
        {
            return dict.Count == 0;
        }

        public static List<V> ToValueList<K, V> (this IDictionary<K, V> dictionary)
        {
            List<V> outList = new List<V>();
            // Values come out in the dictionary's key enumeration order.
            foreach (var key in dictionary.Keys)
            {
                outList.Add(dictionary[key]);
            }
            return outList;
        }

        public static List<K> ToKeyList<K, V> (this IDictionary<K, V> dictionary)
        {
            List<K> outList = new List<K>();
            foreach (var key in dictionary.Keys)
            {
                outList.Add(key);
            }
            return outList;
        }
    }

}
