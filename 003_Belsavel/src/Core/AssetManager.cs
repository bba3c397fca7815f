using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Finds and loads assets by key ("name.ext"). At start it preloads the client manifest: every
	/// asset bundle shipped under StreamingAssets/&lt;platform&gt;/ (one folder per bundle) is listed
	/// with its assets, then OnClientManifestPreloaded is raised. A key listed in a bundle loads
	/// from that bundle; any other key loads from Resources (name without extension). There is no
	/// remote content server: a bundle present locally counts as downloaded and cached.
	/// </summary>
	public class AssetManager : Singleton<AssetManager>
	{
		private const string kStreamingAssetsPrefix = "StreamingAssets:/";

		public static event Action OnClientManifestPreloaded;

		public float assetCacheUnloadTime = 30f;

		public bool disableOnGameContextUpdated;

		private AssetManifest _manifest = AssetManifestFactory.MakeAssetManifest(null);
		private readonly Dictionary<string, AssetBundleLoader> _loaders = new Dictionary<string, AssetBundleLoader>();
		private readonly Dictionary<string, AssetLoadRequest> _localRequests = new Dictionary<string, AssetLoadRequest>();
		private AssetLODRegistry _lodRegistry;

		public bool IsInitialized { get; private set; }

		public bool HasPreloadedClientManifest { get; private set; }

		public AssetLODRegistry LODRegistry
		{
			get
			{
				if (_lodRegistry == null)
				{
					_lodRegistry = new AssetLODRegistry();
					_lodRegistry.Configure(_manifest);
				}
				return _lodRegistry;
			}
		}

		public static string BundlesFolder
		{
			get { return Path.Combine(Application.streamingAssetsPath, DeviceUtils.kAndroidOsName); }
		}

		protected virtual void Awake()
		{
			GameContext.GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
			StartCoroutine(PreloadClientManifest());
		}

		protected override void OnDestroy()
		{
			GameContext.GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
			base.OnDestroy();
		}

		private IEnumerator PreloadClientManifest()
		{
			yield return null;
			ReadClientManifest();
			HasPreloadedClientManifest = true;
			IsInitialized = true;
			if (OnClientManifestPreloaded != null)
			{
				OnClientManifestPreloaded();
			}
		}

		/// <summary>
		/// A settings file "x.prefab.json" lists as the asset "x.prefab".
		/// </summary>
		private void ReadClientManifest()
		{
			var clientManifest = new Dictionary<string, AssetMetaInfo>();
			if (Directory.Exists(BundlesFolder))
			{
				foreach (var bundleDir in Directory.GetDirectories(BundlesFolder))
				{
					string bundleName = Path.GetFileName(bundleDir);
					foreach (var file in Directory.GetFiles(bundleDir, "*", SearchOption.AllDirectories))
					{
						string assetPath = file.Substring(bundleDir.Length + 1).Replace('\\', '/');
						string assetName = Path.GetFileName(assetPath);
						if (assetName.EndsWith(".json") && Path.HasExtension(Path.GetFileNameWithoutExtension(assetName)))
						{
							assetName = Path.GetFileNameWithoutExtension(assetName);
						}
						clientManifest[assetName] = new AssetMetaInfo(assetName, assetPath, bundleName, kStreamingAssetsPrefix + bundleName, null, null);
					}
				}
			}
			_manifest.UpdateLocationManifest(new Dictionary<string, AssetMetaInfo>(), clientManifest);
			LODRegistry.Configure(_manifest);
		}

		private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
		{
			if (!disableOnGameContextUpdated && HasPreloadedClientManifest && updatedKeys.ContainsKey("ContentPackages"))
			{
				ReadClientManifest();
			}
		}

		public static Type TypeForAssetName(string assetName)
		{
			switch (Path.GetExtension(assetName ?? string.Empty).ToLowerInvariant())
			{
				case ".prefab": return typeof(GameObject);
				case ".mat": return typeof(Material);
				case ".png":
				case ".jpg":
				case ".jpeg":
				case ".tga":
				case ".psd": return typeof(Texture2D);
				case ".txt":
				case ".bytes":
				case ".json":
				case ".xml":
				case ".csv":
				case ".pbin":
				case ".wav":
				case ".mp3":
				case ".ogg": return typeof(TextAsset);
				case ".controller": return typeof(RuntimeAnimatorController);
				default: return typeof(UnityEngine.Object);
			}
		}

		public AssetLoadRequest LoadAsset(string assetKey)
		{
			return LoadAsset(assetKey, null, false);
		}

		public AssetLoadRequest LoadAsset(string assetKey, bool async)
		{
			return LoadAsset(assetKey, null, async);
		}

		/// <summary>
		/// A null type is taken from the key's extension.
		/// </summary>
		public AssetLoadRequest LoadAsset(string assetKey, Type type, bool async)
		{
			if (string.IsNullOrEmpty(assetKey))
			{
				return new AssetLoadRequestError("No asset name given");
			}
			string key = LODRegistry.GetAssetKey(assetKey);
			string bundleName = AssetLoaderNameFromAssetKey(key);
			if (bundleName != null)
			{
				var loader = GetOrOpenLoader(bundleName);
				if (loader != null)
				{
					return async ? loader.LoadAssetAsync(key) : loader.LoadAsset(key);
				}
			}
			return LoadLocalAsset(assetKey, type, async);
		}

		/// <summary>
		/// Loads from Resources only, never from a bundle.
		/// </summary>
		public AssetLoadRequest LoadLocalAssetAsync(string assetKey)
		{
			return LoadLocalAsset(assetKey, null, true);
		}

		/// <summary>
		/// Each asset's request is kept for good, so a later load of a loaded asset is finished at once (a load that must finish
		/// at once does not take one still under way); unlike the game's ResourcesLoader, it drops none after
		/// assetCacheUnloadTime.
		/// </summary>
		private AssetLoadRequest LoadLocalAsset(string assetKey, Type type, bool async)
		{
			type = type ?? TypeForAssetName(assetKey);
			string key = assetKey + "|" + type.FullName;
			AssetLoadRequest request;
			if (!_localRequests.TryGetValue(key, out request) || (!async && !request.IsFinished))
			{
				string path = Path.HasExtension(assetKey) ? assetKey.Substring(0, assetKey.Length - Path.GetExtension(assetKey).Length) : assetKey;
				request = async ? (AssetLoadRequest)new ResourcesAsyncLoadRequest(Resources.LoadAsync(path, type)) : new ResourcesLoadRequest(Resources.Load(path, type));
				_localRequests[key] = request;
			}
			return request;
		}

		/// <summary>
		/// The name of the bundle holding the asset, or null when it is not in any bundle.
		/// </summary>
		public string AssetLoaderNameFromAssetKey(string assetKey)
		{
			return _manifest.BundleNameForAssetKey(assetKey);
		}

		/// <summary>
		/// True when the asset needs no download: it is in a bundle present on this device, or it
		/// ships with the application.
		/// </summary>
		public bool IsAssetDownloaded(string assetKey)
		{
			string bundleName = AssetLoaderNameFromAssetKey(assetKey);
			return bundleName == null || IsBundleCached(bundleName);
		}

		public bool IsBundleCached(string bundleName)
		{
			string location = GetAssetBundleLocation(bundleName);
			return location != null && Directory.Exists(location);
		}

		public HashSet<string> GetStreamingAssetBundleNames()
		{
			var names = new HashSet<string>();
			foreach (var bundleName in _manifest.BundleNames)
			{
				var location = _manifest.BundleLocation(bundleName);
				if (location != null && location.StartsWith(kStreamingAssetsPrefix))
				{
					names.Add(bundleName);
				}
			}
			return names;
		}

		/// <summary>
		/// The file location of the bundle, or null when the manifest does not list it.
		/// </summary>
		public string GetAssetBundleLocation(string bundleName)
		{
			string location = _manifest.BundleLocation(bundleName);
			if (location == null)
			{
				return null;
			}
			return location.StartsWith(kStreamingAssetsPrefix)
				? Path.Combine(BundlesFolder, location.Substring(kStreamingAssetsPrefix.Length))
				: AssetMetaInfoExtensions.GetAssetBundleLocation(location);
		}

		/// <summary>
		/// The content hash of the bundle: an MD5 over its file names and contents.
		/// </summary>
		public Hash128 GetAssetBundleHash(string bundleName)
		{
			string location = GetAssetBundleLocation(bundleName);
			if (location == null || !Directory.Exists(location))
			{
				return new Hash128();
			}
			using (var md5 = System.Security.Cryptography.MD5.Create())
			{
				var files = Directory.GetFiles(location, "*", SearchOption.AllDirectories);
				Array.Sort(files, StringComparer.Ordinal);
				foreach (var file in files)
				{
					var nameBytes = System.Text.Encoding.UTF8.GetBytes(file.Substring(location.Length));
					md5.TransformBlock(nameBytes, 0, nameBytes.Length, null, 0);
					var content = File.ReadAllBytes(file);
					md5.TransformBlock(content, 0, content.Length, null, 0);
				}
				md5.TransformFinalBlock(new byte[0], 0, 0);
				return new Hash128(BitConverter.ToUInt64(md5.Hash, 0), BitConverter.ToUInt64(md5.Hash, 8));
			}
		}

		public IAssetLoader GetCachedLoader(string bundleName)
		{
			AssetBundleLoader loader;
			return bundleName != null && _loaders.TryGetValue(bundleName, out loader) && !loader.IsUnloaded ? loader : null;
		}

		/// <summary>
		/// Opens the bundle; with keepLoaded its loader is kept for later loads, otherwise the bundle
		/// is closed again once read. The returned request is finished once the bundle is open, or
		/// carries an error when it cannot be opened or the manifest does not list it.
		/// </summary>
		public IAsyncRequest CacheLoader(string bundleName, bool async, bool keepLoaded)
		{
			if (GetCachedLoader(bundleName) != null)
			{
				return new AssetBundleLoadRequest(null);
			}
			string location = GetAssetBundleLocation(bundleName);
			if (location == null)
			{
				return new AssetLoadRequestError("The asset bundle " + bundleName + " is not available");
			}
			var download = new AssetBundleDownload(location, GetAssetBundleHash(bundleName));
			var request = new BundleCacheRequest(new DownloadRequest<AssetBundle>(download), bundle =>
			{
				if (keepLoaded && GetCachedLoader(bundleName) == null)
				{
					_loaders[bundleName] = new AssetBundleLoader(bundle, bundleName);
				}
				else
				{
					bundle.Unload(false);
				}
			});
			CoroutineHelper.StartCoroutine(WaitForRequest(request));
			return request;
		}

		private static IEnumerator WaitForRequest(IAsyncRequest request)
		{
			while (!request.IsFinished)
			{
				yield return null;
			}
		}

		/// <summary>
		/// Hands the opened bundle on the first time it is seen finished, so a caller that sees it
		/// finished finds the loader already kept.
		/// </summary>
		private class BundleCacheRequest : IAsyncRequest
		{
			private readonly DownloadRequest<AssetBundle> _download;
			private readonly Action<AssetBundle> _onOpened;
			private bool _completed;
			private bool _opened;

			public BundleCacheRequest(DownloadRequest<AssetBundle> download, Action<AssetBundle> onOpened)
			{
				_download = download;
				_onOpened = onOpened;
			}

			public string Error
			{
				get
				{
					if (!IsFinished)
					{
						return null;
					}
					return _opened ? null : (_download.Error ?? "The asset bundle could not be opened");
				}
			}

			public float Progress
			{
				get { return _download.Progress; }
			}

			public bool IsFinished
			{
				get
				{
					if (!_download.IsFinished)
					{
						return false;
					}
					if (!_completed)
					{
						_completed = true;
						var bundle = _download.DownloadAsset;
						_opened = bundle != null;
						if (_opened)
						{
							_onOpened(bundle);
						}
					}
					return true;
				}
			}
		}

		private AssetBundleLoader GetOrOpenLoader(string bundleName)
		{
			var cached = GetCachedLoader(bundleName) as AssetBundleLoader;
			if (cached != null)
			{
				return cached;
			}
			string location = GetAssetBundleLocation(bundleName);
			var bundle = location != null ? AssetBundle.LoadFromFile(location) : null;
			if (bundle == null)
			{
				return null;
			}
			var loader = new AssetBundleLoader(bundle, bundleName);
			_loaders[bundleName] = loader;
			return loader;
		}

		/// <summary>
		/// Drops the asset's cached request in its bundle; true when it was held.
		/// </summary>
		public bool UnloadAsset(string assetKey)
		{
			string key = LODRegistry.GetAssetKey(assetKey);
			var loader = GetCachedLoader(AssetLoaderNameFromAssetKey(key)) as AssetBundleLoader;
			return loader != null && loader.UnloadAsset(key);
		}

		/// <summary>
		/// Closes the bundle and forgets its loader; false when it was not open.
		/// </summary>
		public bool UnloadAndRemoveAssetBundleIfPossible(string bundleName, bool unloadAllLoadedObjects, bool force)
		{
			var loader = GetCachedLoader(bundleName) as AssetBundleLoader;
			if (loader == null)
			{
				return false;
			}
			loader.Unload(unloadAllLoadedObjects);
			_loaders.Remove(bundleName);
			return true;
		}
	}
}
