using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    [Serializable]
    [ProtoContract]
    public class AppRequestInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ history;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ limits;
    }
}
