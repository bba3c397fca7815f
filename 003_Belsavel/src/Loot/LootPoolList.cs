using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;

using Belsavel.Core;

namespace Belsavel.Loot
{
	/// <summary>
	/// An application context wide loot pool list.
	/// 
	/// This class is geared towards the usage pattern. If we need to add more indexes, then we 
	/// should split this class into a LootPoolRepository and LootPoolList. 
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class LootPoolList : GameContextModel<LootPoolDictionaryMessage, LootPoolList>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LootPoolList"/> class.
		/// </summary>
		public LootPoolList()
		{
		}

		#endregion

		/// <summary>
		/// Returns the loot pool by drop key. This method throws if the key is invalid.
		/// </summary>
		/// <param name="dropKey">Drop key.</param>
		public LootPoolMessage this[string dropKey]
		{
			get
			{
				// Throws KeyNotFoundException for an unknown drop key; a null key throws
				// ArgumentNullException.
				return this.Data.data[dropKey];
			}
		}

		/// <summary>
		/// Checks if the LootPoolList contains the specified dropKey.
		/// </summary>
		/// <returns><c>true</c>, if key exist in the LootPoolList, <c>false</c> otherwise.</returns>
		/// <param name="dropKey">DropKey.</param>
		public bool ContainsKey(string dropKey)
		{
			return this.Data.data.ContainsKey(dropKey);
		}
		
		/// <summary>
		/// Loads the loot pool by dropKey and return an LootPoolMessage. Returns null if dropKey does not exist.
		/// </summary>
		/// <returns>The by dropKey.</returns>
		/// <param name="dropKey">DropKey.</param>
		public LootPoolMessage LoadByDropKey(string dropKey)
		{
			// Checked first so a missing drop key returns null instead of throwing; a null key
			// still throws.
			if (!this.Data.data.ContainsKey(dropKey))
			{
				return null;
			}

			return this[dropKey];
		}
		
		/// <summary>
		/// Return collection of LootPoolMessage objects in the LootPoolList.
		/// </summary>
		/// <value>Collection of LootPoolMessage objects.</value>
		public ICollection LootPools
		{
			// Live view of the dictionary values; changing the dictionary while iterating this
			// throws.
			get { return this.Data.data.Values; }
		}
	}
}
