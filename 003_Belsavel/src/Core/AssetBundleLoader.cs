/*
 * Serves assets from one asset bundle and caches each load request by asset name, along with the
 * time that name was last asked for. Loads go through Load, which reuses a cached request unless
 * it carries an error. UnloadIfNecessary drops entries idle longer than AssetManager's unload
 * time. Unload releases the bundle itself, after which every load returns an error request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Loads the assets of one opened asset bundle and keeps each request for reuse until the
	/// bundle is unloaded or the entry goes unused for the asset manager's unload time.
	/// </summary>
	public class AssetBundleLoader : IAssetLoader
	{
		private AssetBundle _assetBundle;
		private Dictionary<string, AssetLoadRequest> _requests = new Dictionary<string, AssetLoadRequest>();
		private Dictionary<string, float> _accessTimes = new Dictionary<string, float>();

		public AssetBundleLoader(AssetBundle assetBundle, string name)
		{
			_assetBundle = assetBundle;
			Name = name;
		}

		public string Name { get; private set; }

		public bool IsUnloaded
		{
			get { return _assetBundle == null; }
		}

		public AssetLoadRequest LoadAsset(string assetName)
		{
			return Load(assetName, false);
		}

		public AssetLoadRequest LoadAssetAsync(string assetName)
		{
			return Load(assetName, true);
		}

		private AssetLoadRequest Load(string assetName, bool async)
		{
			if (_assetBundle == null)
			{
				return new AssetLoadRequestError("Asset bundle " + Name + " is unloaded");
			}
			// The access time is stamped before the cache lookup, so a cache hit also keeps its
			// entry alive.
			_accessTimes[assetName] = Time.time;
			AssetLoadRequest request;
			// A cached request is reused only if it has no error; a failed one is replaced by a
			// new attempt.
			if (_requests.TryGetValue(assetName, out request) && string.IsNullOrEmpty(request.Error))
			{
				return request;
			}
			var type = AssetManager.TypeForAssetName(assetName);
			request = async
				? (AssetLoadRequest)new AssetBundleAsyncLoadRequest(_assetBundle.LoadAssetAsync(assetName, type))
				: new AssetBundleLoadRequest(_assetBundle.LoadAsset(assetName, type));
			// A sync and an async load of the same name share one cache slot, and the later load
			// replaces the earlier one.
			_requests[assetName] = request;
			return request;
		}

		public IEnumerator PreloadAssets()
		{
			if (_assetBundle == null)
			{
				yield break;
			}
			foreach (var assetName in _assetBundle.GetAllAssetNames())
			{
				var request = LoadAssetAsync(assetName);
				// Assets load one after another, waiting a frame at a time until each one
				// finishes.
				while (!request.IsFinished)
				{
					yield return null;
				}
			}
		}

		public void LoadAllAssets()
		{
			if (_assetBundle == null)
			{
				return;
			}
			foreach (var assetName in _assetBundle.GetAllAssetNames())
			{
				LoadAsset(assetName);
			}
		}

		public void Unload()
		{
			Unload(true);
		}

		/// <summary>
		/// False keeps the objects already loaded from the bundle alive; true unloads them too.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (_assetBundle != null)
			{
				_assetBundle.Unload(unloadAllLoadedObjects);
				_assetBundle = null;
			}
			// The caches are cleared even when the bundle was already unloaded.
			_requests.Clear();
			_accessTimes.Clear();
		}

		public bool UnloadAsset(string assetName)
		{
			_accessTimes.Remove(assetName);
			// Only forgets the cached request, leaving loaded objects alone, and reports whether
			// one was cached.
			return _requests.Remove(assetName);
		}

		public bool UnloadIfNecessary()
		{
			// With Time.time 100 and an unload time of 30, the cutoff is 70: an entry last used at
			// 65 is dropped, and one at 70 is kept.
			float earliest = Time.time - AssetManager.Instance.assetCacheUnloadTime;
			bool unloaded = false;
			// The keys are copied because entries are removed during the loop.
			foreach (var key in new List<string>(_accessTimes.Keys))
			{
				if (_accessTimes[key] < earliest)
				{
					_accessTimes.Remove(key);
					_requests.Remove(key);
					unloaded = true;
				}
			}
			return unloaded;
		}
	}

	public static class AssetLoaderExtensions
	{
		public static void LoadAllAssets(this IAssetLoader loader)
		{
			var bundleLoader = loader as AssetBundleLoader;
			if (bundleLoader != null)
			{
				bundleLoader.LoadAllAssets();
			}
		}

		public static void Unload(this IAssetLoader loader, bool unloadAllLoadedObjects)
		{
			var bundleLoader = loader as AssetBundleLoader;
			if (bundleLoader != null)
			{
				bundleLoader.Unload(unloadAllLoadedObjects);
			}
			else
			{
				// Other loaders get their parameterless Unload, so the flag is ignored for them.
				loader.Unload();
			}
		}
	}
}
