using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventClientLevelBeatenCountMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ levelBeatenCountDictionary;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ promotionEventId;
    }
}
