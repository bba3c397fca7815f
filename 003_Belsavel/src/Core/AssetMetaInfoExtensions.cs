/*
 * Rewrites bundle locations that start with the "StreamingAssets:" marker into paths under Unity's
 * streaming assets folder, per platform, and converts protobuf asset metadata messages into
 * AssetMetaInfo objects.
 */
using ZALVEVO.Protobuf;

namespace Belsavel.Core
{
    public static class AssetMetaInfoExtensions
    {
        private static string kStreamingAssetPathPrefix = "StreamingAssets:";

        public static string GetAssetBundleLocation(string bundleLocation)
        {
            // Only this prefix test decides; a location without the marker is returned untouched.
            if (bundleLocation.StartsWith(kStreamingAssetPathPrefix))
            {
                return BundleLocationAndroid(bundleLocation);
            }

            return bundleLocation;
        }

        public static string BundleLocationEditor(string bundleLocation)
        {
            string platformName = DeviceUtils.kAndroidOsName;
            return bundleLocation.Replace(
                kStreamingAssetPathPrefix,
                "file://" + UnityEngine.Application.streamingAssetsPath + "/" + platformName);
        }

        public static string BundleLocationIOS(string bundleLocation)
        {
            return bundleLocation.Replace(
                kStreamingAssetPathPrefix,
                "file://" + UnityEngine.Application.streamingAssetsPath + "/" + DeviceUtils.kiOSName);
        }

        public static string BundleLocationAndroid(string bundleLocation)
        {
            return bundleLocation.Replace(
                kStreamingAssetPathPrefix,
                UnityEngine.Application.streamingAssetsPath + "/" + DeviceUtils.kAndroidOsName);
        }

        public static AssetMetaInfo CreateLegacyAssetMetaInfo(this AssetMetaInfoMessage message)
        {
            // Passes the six message fields, in order, to the AssetMetaInfo constructor.
            return new AssetMetaInfo(message.assetName, message.assetPath, message.bundleName,
                                     message.bundleLocation, message.contentVersion, message.md5);
        }
    }
}
