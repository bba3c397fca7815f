/*
 * Limits and history for one kind of app request. AppRequestModel reads a null message, or a null
 * part of one, as zeros.
 */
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
        public AppRequestLimitMessage limits;
        [ProtoMember(2)]
        public AppRequestHistoryMessage history;
    }
}
