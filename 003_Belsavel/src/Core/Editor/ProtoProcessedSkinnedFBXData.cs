using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.Editor
{
    [Serializable]
    [ProtoContract]
    public class ProtoProcessedSkinnedFBXData : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ fbxDatas;
    }
}
