/*
 * This is the protobuf form of an asset's location record. AssetManifest.AssetMetaInfoForAssetKey
 * copies an asset's six meta info fields into it in constructor order, or returns null for an
 * unlisted key. The numbered ProtoMember tags, not the field names, identify each value on the
 * wire, so they must stay as they are.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class AssetMetaInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string assetName;
        [ProtoMember(2)]
        public string assetPath;
        [ProtoMember(3)]
        public string bundleName;
        [ProtoMember(4)]
        public string bundleLocation;
        [ProtoMember(5)]
        public Version contentVersion;
        [ProtoMember(6)]
        public byte[] md5;

        public AssetMetaInfoMessage() {}

        public AssetMetaInfoMessage(string assetName, string assetPath, string bundleName, string bundleLocation, Version contentVersion, byte[] md5) : this()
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
