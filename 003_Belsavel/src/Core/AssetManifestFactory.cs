/*
 * Wraps a Unity bundle manifest in an AssetManifest, passing null as the constructor's second
 * argument.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public static class AssetManifestFactory
    {
        public static AssetManifest MakeAssetManifest(AssetBundleManifest bundleManifest)
        {
            return new AssetManifest(bundleManifest, null);
        }
    }
}
