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
        public bool? useLodAssets;
        [ProtoMember(2)]
        public string deviceTierIdentifier;
    }
}
