using System;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// How many instances of a prefab to make ahead of use, and the pool that keeps them.
	/// </summary>
	[Serializable]
	public class PreloadedPrefabEntry
	{
		public string prefabName;
		public int preloadedAmount;
		public string poolKey;
		public string objectPoolKey;

		public PreloadedPrefabEntry()
		{
		}

		public PreloadedPrefabEntry(PreloadedPrefabEntryMessage message)
		{
			prefabName = message.prefabName;
			preloadedAmount = message.preloadedAmount;
			poolKey = message.poolKey;
			objectPoolKey = message.objectPoolKey;
		}
	}
}
