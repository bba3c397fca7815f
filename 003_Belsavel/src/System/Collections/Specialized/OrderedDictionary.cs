/*
 * Pairs a Dictionary for lookup with a List of keys that records order, and every mutating member
 * updates both. Count, the generic enumerator and index access all follow the key list. Adding by
 * key appends, Insert places a key at a given position, and removal drops the key from both
 * stores. The non-generic IDictionary and IOrderedDictionary members cast keys and values to the
 * generic types and forward to the generic members.
 */
using System.Collections.Generic;

namespace System.Collections.Specialized
{
	/// <summary>
	/// A dictionary that keeps its entries in the order they were added; values can also be read
	/// and written by position.
	/// </summary>
	public class OrderedDictionary<TKey, TValue> : IOrderedDictionary<TKey, TValue>
	{
		/// <summary>
		/// Holds the values; ContainsKey, TryGetValue and lookups by key go straight to it.
		/// </summary>
		readonly Dictionary<TKey, TValue> _dictionary;
		/// <summary>
		/// Holds each key of _dictionary exactly once, in insertion order; positions used by the
		/// int indexer come from here.
		/// </summary>
		readonly List<TKey> _keys;

		public OrderedDictionary() : this(0)
		{
		}

		public OrderedDictionary(int capacity)
		{
			_dictionary = new Dictionary<TKey, TValue>(capacity);
			_keys = new List<TKey>(capacity);
		}

		public int Count
		{
			get { return _keys.Count; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public TValue this[TKey key]
		{
			get { return _dictionary[key]; }
			// Assigning to a new key appends it at the end. Assigning to an existing key replaces
			// the value and keeps its position.
			set
			{
				if (!_dictionary.ContainsKey(key))
				{
					_keys.Add(key);
				}
				_dictionary[key] = value;
			}
		}

		/// <summary>
		/// The position is looked up in the key list, so an out-of-range index throws from the
		/// List.
		/// </summary>
		public TValue this[int index]
		{
			get { return _dictionary[_keys[index]]; }
			set { _dictionary[_keys[index]] = value; }
		}

		public ICollection<TKey> Keys
		{
			// A read-only wrapper over the live key list, so it reflects later adds and removals.
			get { return _keys.AsReadOnly(); }
		}

		public ICollection<TValue> Values
		{
			// Builds a new list in key order on each call, so it does not follow later changes.
			get { return _keys.ConvertAll(key => _dictionary[key]); }
		}

		public List<TKey> GetOrderedKeys()
		{
			return new List<TKey>(_keys);
		}

		/// <summary>
		/// The dictionary Add runs first and throws on a duplicate key, so the key list is left
		/// untouched in that case. Returns the new entry's position: after two earlier adds it is
		/// 2.
		/// </summary>
		public int Add(TKey key, TValue value)
		{
			_dictionary.Add(key, value);
			_keys.Add(key);
			return _keys.Count - 1;
		}

		void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
		{
			Add(key, value);
		}

		/// <summary>
		/// Uses the same duplicate rule as Add; keys at and after the index shift up one position.
		/// </summary>
		public void Insert(int index, TKey key, TValue value)
		{
			_dictionary.Add(key, value);
			_keys.Insert(index, key);
		}

		public bool ContainsKey(TKey key)
		{
			return _dictionary.ContainsKey(key);
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			return _dictionary.TryGetValue(key, out value);
		}

		/// <summary>
		/// The key list is only searched, linearly, when the dictionary actually held the key.
		/// </summary>
		public bool Remove(TKey key)
		{
			if (!_dictionary.Remove(key))
			{
				return false;
			}
			_keys.Remove(key);
			return true;
		}

		/// <summary>
		/// Keys after the index shift down one position.
		/// </summary>
		public void RemoveAt(int index)
		{
			_dictionary.Remove(_keys[index]);
			_keys.RemoveAt(index);
		}

		public void Clear()
		{
			_dictionary.Clear();
			_keys.Clear();
		}

		public void Add(KeyValuePair<TKey, TValue> item)
		{
			Add(item.Key, item.Value);
		}

		public bool Contains(KeyValuePair<TKey, TValue> item)
		{
			TValue value;
			// Matches only when the key is present and its value equals the given one under the
			// default comparer.
			return _dictionary.TryGetValue(item.Key, out value) && EqualityComparer<TValue>.Default.Equals(value, item.Value);
		}

		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			// Writes the pairs in key order, starting at arrayIndex.
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				array[arrayIndex++] = pair;
			}
		}

		public bool Remove(KeyValuePair<TKey, TValue> item)
		{
			// Removes the entry only when both the key and the value match.
			return Contains(item) && Remove(item.Key);
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			foreach (TKey key in _keys)
			{
				yield return new KeyValuePair<TKey, TValue>(key, _dictionary[key]);
			}
		}

		// Non-generic views, in the same order.

		object IOrderedDictionary.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (TValue)value; }
		}

		object IDictionary.this[object key]
		{
			get { return _dictionary[(TKey)key]; }
			set { this[(TKey)key] = (TValue)value; }
		}

		ICollection IDictionary.Keys
		{
			// Both non-generic collections are array snapshots taken at the time of the call.
			get { return _keys.ToArray(); }
		}

		ICollection IDictionary.Values
		{
			get { return _keys.ConvertAll(key => _dictionary[key]).ToArray(); }
		}

		bool IDictionary.IsFixedSize
		{
			get { return false; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		void IOrderedDictionary.Insert(int index, object key, object value)
		{
			Insert(index, (TKey)key, (TValue)value);
		}

		void IDictionary.Add(object key, object value)
		{
			Add((TKey)key, (TValue)value);
		}

		bool IDictionary.Contains(object key)
		{
			// A key of another type answers false instead of failing the cast.
			return key is TKey && ContainsKey((TKey)key);
		}

		void IDictionary.Remove(object key)
		{
			if (key is TKey)
			{
				Remove((TKey)key);
			}
		}

		void ICollection.CopyTo(Array array, int index)
		{
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				array.SetValue(new DictionaryEntry(pair.Key, pair.Value), index++);
			}
		}

		IDictionaryEnumerator IOrderedDictionary.GetEnumerator()
		{
			return Entries().GetEnumerator();
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return Entries().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Copies the entries into a Hashtable, which both non-generic enumerators are taken from.
		/// </summary>
		Hashtable Entries()
		{
			Hashtable entries = new Hashtable();
			foreach (TKey key in _keys)
			{
				entries[key] = _dictionary[key];
			}
			return entries;
		}
	}
}
