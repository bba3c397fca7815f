/*
 * Request info for four cases: gifts and ask-for-help requests, each both sent and accepted.
 */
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
        public AppRequestInfoMessage giftSendInfo;
        [ProtoMember(2)]
        public AppRequestInfoMessage giftAcceptInfo;
        /// <summary>
        /// Accepted comes before sent here, the reverse of the gift fields; the tags, not the
        /// order, decide the wire layout.
        /// </summary>
        [ProtoMember(3)]
        public AppRequestInfoMessage askForHelpAcceptInfo;
        [ProtoMember(4)]
        public AppRequestInfoMessage askForHelpSendInfo;
    }
}
