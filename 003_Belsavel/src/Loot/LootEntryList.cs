using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;

using Belsavel.Core;

namespace Belsavel.Loot
{
	/// <summary>
	/// An application context wide loot entry list.
	/// 
	/// This class is geared towards the usage pattern. If we need to add more indexes, then we 
	/// should split this class into a LootEntryRepository and LootEntryList. 
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class LootEntryList : GameContextModel<LootEntryDictionaryMessage, LootEntryList>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LootEntryList"/> class.
		/// </summary>
		public LootEntryList()
		{
		}

		#endregion

		/// <summary>
		/// Returns the loot entry by key. This method throws if the key is invalid.
		/// </summary>
		/// <param name="entryKey">Entry key.</param>
		public LootEntryMessage this[string entryKey]
		{
			get
			{
				// Throws KeyNotFoundException for an unknown key; a null key throws
				// ArgumentNullException.
				return this.Data.data[entryKey];
			}
		}

		/// <summary>
		/// Checks if the LootEntryList contains the specified entryKey.
		/// </summary>
		/// <returns><c>true</c>, if key exist in the LootEntryList, <c>false</c> otherwise.</returns>
		/// <param name="entryKey">EntryKey.</param>
		public bool ContainsKey(string entryKey)
		{
			return this.Data.data.ContainsKey(entryKey);
		}
		
		/// <summary>
		/// Loads the loot entry by entryKey and return an LootEntryMessage. Returns null if entryKey does not exist.
		/// </summary>
		/// <returns>The by entryKey.</returns>
		/// <param name="entryKey">EntryKey.</param>
		public LootEntryMessage LoadByEntryKey(string entryKey)
		{
			// Checked first so a missing key returns null instead of throwing; a null key still
			// throws.
			if (!this.Data.data.ContainsKey(entryKey))
			{
				return null;
			}

			return this[entryKey];
		}
		
		/// <summary>
		/// Return collection of LootEntryMessage objects in the LootEntryList.
		/// </summary>
		/// <value>Collection of LootEntryMessage objects.</value>
		public ICollection LootPools
		{
			// Despite the name, this returns the LootEntryMessage values, as a live view of the
			// dictionary.
			get { return this.Data.data.Values; }
		}
	}
}
