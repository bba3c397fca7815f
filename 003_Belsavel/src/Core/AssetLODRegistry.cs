/*
 * Picks a lower-detail variant of an asset key on weaker devices and remembers each choice.
 * Configure must run first: it stores the manifest, sets the device tier, and clears the key
 * cache. GetAssetKey then builds the variant name and checks it against the manifest, falling back
 * to the base key when that name is not in the manifest.
 */
using System.Collections.Generic;
using System.IO;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core
{

public class AssetLODRegistry
{
	private const string ASSET_LOD_DEVICE_TIER_DEFAULT = "";
	private const string ASSET_LOD_DEVICE_TIER_LOW = "_lod0";

	/// <summary>
	/// SystemInfo.systemMemorySize is in megabytes, so this is 1 GB of memory.
	/// </summary>
	private const int SYSTEM_MEMORY_SIZE_HIGH_MEGABYTES = 1024;

	private Dictionary<string, string> _assetLODMapping;

	private AssetManifest _manifest;
	private string _deviceTierIdentifier;
	private bool? _useLODAssets;
	private ProtobufCache<AssetLODDeviceTierCacheMessage> _deviceTierCache;

	public static string CachePath { get { return DeviceUtils.Instance.PersistentDataPath + "/assetLODDeviceTier.pb"; } }

	public void Configure(AssetManifest manifest)
	{
		_manifest = manifest;
		_deviceTierCache = new ProtobufCache<AssetLODDeviceTierCacheMessage> (CachePath);

		// The tier is decided only once; later Configure calls keep it but still replace the
		// manifest and empty the key mapping.
		if (_deviceTierIdentifier == null || _useLODAssets == null) {
			DetermineLODOnClient ();
		}

		_assetLODMapping = new Dictionary<string, string> ();
	}

	private void DetermineLODOnClient ()
	{
		// A device with 1024 MB of memory or less, or one that DeviceUtils marks as low-end, gets
		// the low tier.
		if (SystemInfo.systemMemorySize <= SYSTEM_MEMORY_SIZE_HIGH_MEGABYTES || DeviceUtils.Instance.IsLowEndDevice) {
			_deviceTierIdentifier = ASSET_LOD_DEVICE_TIER_LOW;
		} else {
			_deviceTierIdentifier = string.Empty;
		}
		_useLODAssets = true;
	}

	private bool RetrieveFromCache()
	{
		AssetLODDeviceTierCacheMessage deviceTier = _deviceTierCache.ReadFromCache();
		if (deviceTier != null) {
			_deviceTierIdentifier = deviceTier.deviceTierIdentifier;
			_useLODAssets = deviceTier.useLodAssets;
			return true;
		}

		return false;
	}

	private void SaveToCache(string deviceTierIdentifier, bool useLodAssets)
	{
		if (_deviceTierCache == null) {
			return;
		}
		AssetLODDeviceTierCacheMessage deviceTier = new AssetLODDeviceTierCacheMessage (deviceTierIdentifier, useLodAssets);
		_deviceTierCache.WriteToCache (deviceTier);
	}		

	public string GetAssetKey(string assetKey)
	{
		// Throws if Configure has never run, because _useLODAssets is then still null.
		if (!_useLODAssets.Value) return assetKey;

		if (_assetLODMapping.ContainsKey(assetKey))
		{
			return _assetLODMapping[assetKey];
		}

		string lodKey = GetAssetLODName (assetKey);
		if (!AssetLODExists (lodKey)) 
		{
			// If our LOD asset does not exist, use the base asset
			lodKey = assetKey;
		}

		// Misses are cached too, so a missing variant is looked up in the manifest only once per
		// key.
		_assetLODMapping [assetKey] = lodKey;

		return lodKey;
	}

	private string GetAssetLODName (string assetKey)
	{
		string extension = Path.GetExtension ( assetKey );
		// The extension is cut off and the tier suffix inserted before it: on the low tier,
		// "tree.prefab" becomes "tree_lod0.prefab".
		string substring = assetKey.Substring (0, assetKey.Length - extension.Length);
		return substring + _deviceTierIdentifier + extension;
	}

	private bool AssetLODExists(string assetKey)
	{
		// A variant counts as existing only when the manifest has meta info for that key.
		AssetMetaInfoMessage metaInfo = _manifest.AssetMetaInfoForAssetKey (assetKey);
		return (metaInfo != null);
	}
}

}
