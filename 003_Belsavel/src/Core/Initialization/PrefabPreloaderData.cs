/*
 * Serializable settings handed to PrefabPreloader: a preload-on-start switch, millisecond timings
 * and the prefab entries to load.
 */
using System;
using UnityEngine;

namespace Belsavel.Core.Initialization
{
	[Serializable]
	public class PrefabPreloaderData
	{
		public bool preloadPrefabsOnStart = true;
		public string gcPreloadKey;
		public bool allowRemoteAssetLoading = false;
		public int delayMiliseconds = 0;
		public int amortizeOverMiliseconds = 5000;
		public PreloadedPrefabEntry[] preloadedPrefabs;
	}
}
