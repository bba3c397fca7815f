/*
 * Carries a device tier identifier and a flag for whether that tier uses LOD assets as a protobuf
 * message. The two-argument constructor only fills those two fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class AssetLODDeviceTierCacheMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string deviceTierIdentifier;
        [ProtoMember(2)]
        public bool useLodAssets;

        public AssetLODDeviceTierCacheMessage() {}

        public AssetLODDeviceTierCacheMessage(string deviceTierIdentifier, bool useLodAssets) : this()
        {
            this.deviceTierIdentifier = deviceTierIdentifier;
            this.useLodAssets = useLodAssets;
        }
    }
}
