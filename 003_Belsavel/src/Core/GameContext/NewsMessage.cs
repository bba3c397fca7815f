/*
 * Protobuf message bundling received requests and received gifts as two lists. They are not
 * initialized here, so either may be null when nothing arrives.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;

namespace Belsavel.Core.GameContext
{
    [ProtoContract]
    [Serializable]
    public class NewsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public List<ReceivedRequestMessage> receivedRequests;
        [ProtoMember(2)]
        public List<GiftMessage> receivedGifts;
    }
}
