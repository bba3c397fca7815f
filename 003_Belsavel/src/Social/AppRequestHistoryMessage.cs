/*
 * Request history from the server: the latest request's timestamp and how many requests were made,
 * which AppRequestModel takes as its starting count.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    [Serializable]
    [ProtoContract]
    public class AppRequestHistoryMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public long latestTimestamp;
        [ProtoMember(2)]
        public int numOfRequests;
    }
}
