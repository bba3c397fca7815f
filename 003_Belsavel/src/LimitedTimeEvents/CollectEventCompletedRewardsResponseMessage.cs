/*
 * Server reply to collecting an event's completed rewards; its only field is the event id.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class CollectEventCompletedRewardsResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int eventId;
    }
}
