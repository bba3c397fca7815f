/*
 * Keeps one process-wide gate dictionary and falls back to an empty one until the game registers
 * its own.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Gate
{
	/// <summary>
	/// Holds the gate dictionary the game registers; before that an empty one.
	/// </summary>
	public static class GateDictionaryFactory
	{
		private static IGateDictionary _dictionary;

		public static IGateDictionary GetGateDictionary()
		{
			// Created lazily, so callers never receive null.
			if (_dictionary == null)
			{
				_dictionary = new EmptyGateDictionary();
			}
			return _dictionary;
		}

		/// <summary>
		/// Passing null means the next GetGateDictionary call returns a fresh empty dictionary.
		/// </summary>
		public static void SetGateDictionary(IGateDictionary dictionary)
		{
			_dictionary = dictionary;
		}

		private class EmptyGateDictionary : IGateDictionary
		{
			public IGate LoadBySourceId(int sourceId)
			{
				return null;
			}

			public IEnumerator<IGate> GetEnumerator()
			{
				yield break;
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	}
}
