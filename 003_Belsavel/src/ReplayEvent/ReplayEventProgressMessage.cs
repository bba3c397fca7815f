/*
 * One user's state in one replay event: ids, the number of event tokens held now, and the event's
 * start time.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int userId;
        [ProtoMember(2)]
        public int eventId;
        [ProtoMember(3)]
        public int currentNumberOfReplayEventTokens;
        [ProtoMember(4)]
        public long eventStartTime;
    }
}
