using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Where each asset lives: asset key to its meta info (bundle name and location), merged from
	/// the server's and the client's listings, plus the reverse bundle to assets lookup.
	/// </summary>
	public class AssetManifest
	{
		protected Dictionary<string, AssetMetaInfo> _locationManifest = new Dictionary<string, AssetMetaInfo>();
		private Dictionary<string, List<string>> _bundleLocations = new Dictionary<string, List<string>>();

		public AssetManifest(AssetBundleManifest bundleManifest, Dictionary<string, AssetMetaInfo> clientManifest)
		{
			if (clientManifest != null)
			{
				UpdateLocationManifest(new Dictionary<string, AssetMetaInfo>(), clientManifest);
			}
		}

		/// <summary>
		/// Server entries are the newer content, so they replace client entries of the same key.
		/// </summary>
		public virtual void UpdateLocationManifest(Dictionary<string, AssetMetaInfo> serverManifest, Dictionary<string, AssetMetaInfo> clientManifest)
		{
			_locationManifest = new Dictionary<string, AssetMetaInfo>(clientManifest);
			foreach (var pair in serverManifest)
			{
				_locationManifest[pair.Key] = pair.Value;
			}
			CreateBundleLocationDictionary();
		}

		protected void CreateBundleLocationDictionary()
		{
			_bundleLocations = new Dictionary<string, List<string>>();
			foreach (var pair in _locationManifest)
			{
				List<string> assets;
				if (!_bundleLocations.TryGetValue(pair.Value.bundleName, out assets))
				{
					assets = new List<string>();
					_bundleLocations[pair.Value.bundleName] = assets;
				}
				assets.Add(pair.Key);
			}
		}

		public AssetMetaInfo MetaInfoForAssetKey(string assetKey)
		{
			AssetMetaInfo info;
			return assetKey != null && _locationManifest.TryGetValue(assetKey, out info) ? info : null;
		}

		public AssetMetaInfoMessage AssetMetaInfoForAssetKey(string assetKey)
		{
			var info = MetaInfoForAssetKey(assetKey);
			if (info == null)
			{
				return null;
			}
			return new AssetMetaInfoMessage(info.assetName, info.assetPath, info.bundleName, info.bundleLocation, info.contentVersion, info.md5);
		}

		public string BundleNameForAssetKey(string assetKey)
		{
			var info = MetaInfoForAssetKey(assetKey);
			return info != null ? info.bundleName : null;
		}

		/// <summary>
		/// The location of the bundle as listed (for example "StreamingAssets:/scenes"), or null.
		/// </summary>
		public string BundleLocation(string bundleName)
		{
			List<string> assets;
			if (bundleName == null || !_bundleLocations.TryGetValue(bundleName, out assets) || assets.Count == 0)
			{
				return null;
			}
			return _locationManifest[assets[0]].bundleLocation;
		}

		public ICollection<string> BundleNames
		{
			get { return _bundleLocations.Keys; }
		}
	}
}
