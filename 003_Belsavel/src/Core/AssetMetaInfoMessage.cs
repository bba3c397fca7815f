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
        public object /*H2B-UNRESOLVED*/ md5;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ contentVersion;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ bundleLocation;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ bundleName;
        [ProtoMember(5)]
        public object /*H2B-UNRESOLVED*/ assetPath;
        [ProtoMember(6)]
        public object /*H2B-UNRESOLVED*/ assetName;
    }
}
