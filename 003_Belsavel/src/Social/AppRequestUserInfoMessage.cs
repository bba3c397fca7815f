using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    [Serializable]
    [ProtoContract]
    public class AppRequestUserInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ askForHelpSendInfo;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ askForHelpAcceptInfo;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ giftAcceptInfo;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ giftSendInfo;
    }
}
