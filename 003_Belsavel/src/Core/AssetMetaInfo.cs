/*
 * A serializable record of where one asset lives: its name and path, the bundle holding it and
 * that bundle's location, plus a content version and MD5 bytes.
 */
using System;

namespace Belsavel.Core
{
    /// <summary>
    /// Lightweight record that contains asset meta info
    /// </summary>
    [Serializable]
    public class AssetMetaInfo 
    {
        public string       assetName;
        public string       assetPath;
        public string       bundleName;
        public string       bundleLocation;
        public Version      contentVersion;
        /// <summary>
        /// The constructor stores the caller's array reference without copying it.
        /// </summary>
        public byte[]       md5;

        
        public AssetMetaInfo(string assetName, string assetPath, string bundleName, string bundleLocation, Version contentVersion, byte[] md5)
        {
            this.assetName = assetName;
            this.assetPath = assetPath;
            this.bundleName = bundleName;
            this.bundleLocation = bundleLocation;
            this.contentVersion = contentVersion;
            this.md5 = md5;
        }
    }
}
