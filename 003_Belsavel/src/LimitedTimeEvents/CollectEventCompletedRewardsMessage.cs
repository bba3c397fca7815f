/*
 * Request asking the server to collect the rewards of a completed event; the constructor names the
 * API call, and eventId is field 2 beside the required request header in field 1.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class CollectEventCompletedRewardsMessage : ProtobufMessage, IAPIRequest
    {
        public CollectEventCompletedRewardsMessage()
        {
            RequestMessage = new RequestMessage("collectEventCompletedRewardsProtobuf");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)]
        public int eventId;
    }
}
