using System;
using System.Collections;
using UnityEngine;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Makes the instances listed in PreloadData ahead of use and parks them in their object pool,
	/// spread over the amortize time after the start delay. Progress is the share of instances made.
	/// </summary>
	public class PrefabPreloader : MonoBehaviour, IProgressNotifier
	{
		// A name prefix no pool entry has, so every load makes a new instance instead of taking one
		// back out of the pool.
		private static readonly PrefabObjectPoolingConfig kFreshInstance = new PrefabObjectPoolingConfig(string.Empty, "preload:", 0);

		public event Action<IProgressNotifier, float> ProgressUpdatedEvent;
		public event Action<IProgressNotifier> ProgressCompleteEvent;

		public PrefabPreloaderData PreloadData { get; set; }

		public float Progress { get; private set; }

		public void PreloadPrefabs()
		{
			StopAllCoroutines();
			StartCoroutine(Preload());
		}

		private IEnumerator Preload()
		{
			Progress = 0f;
			var entries = PreloadData != null ? PreloadData.preloadedPrefabs : null;
			int total = 0;
			if (entries != null)
			{
				foreach (var entry in entries)
				{
					if (entry != null && ShouldPreload(entry))
					{
						total += entry.preloadedAmount;
					}
				}
			}
			if (total > 0 && PreloadData.delayMiliseconds > 0)
			{
				yield return new WaitForSeconds(PreloadData.delayMiliseconds / 1000f);
			}
			float interval = total > 0 ? PreloadData.amortizeOverMiliseconds / 1000f / total : 0f;
			int made = 0;
			for (int i = 0; entries != null && i < entries.Length; i++)
			{
				var entry = entries[i];
				if (entry == null || !ShouldPreload(entry))
				{
					continue;
				}
				var pool = ObjectPoolFactory.GetObjectPool(entry.objectPoolKey);
				string key = string.IsNullOrEmpty(entry.poolKey) ? entry.prefabName : entry.poolKey;
				for (int n = 0; n < entry.preloadedAmount; n++)
				{
					bool done = false;
					PrefabLoader.InstantiateOnObject(gameObject, entry.prefabName, instance =>
					{
						if (!pool.AddObject(instance, key, entry.preloadedAmount))
						{
							Destroy(instance);
						}
						done = true;
					}, null, () => done = true, kFreshInstance);
					while (!done)
					{
						yield return null;
					}
					made++;
					Progress = (float)made / total;
					if (ProgressUpdatedEvent != null)
					{
						ProgressUpdatedEvent(this, Progress);
					}
					if (interval > 0f)
					{
						yield return new WaitForSeconds(interval);
					}
				}
			}
			Progress = 1f;
			if (ProgressCompleteEvent != null)
			{
				ProgressCompleteEvent(this);
			}
		}

		private bool ShouldPreload(PreloadedPrefabEntry entry)
		{
			return !string.IsNullOrEmpty(entry.prefabName) && entry.preloadedAmount > 0
				&& (PreloadData.allowRemoteAssetLoading || AssetManager.Instance.IsAssetDownloaded(entry.prefabName + ".prefab"));
		}
	}
}
