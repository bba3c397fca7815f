/*
 * Protobuf message holding a list of item quantities for one threshold entry of a user's scheduled
 * grants.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable]
    [ProtoContract]
    public class UserScheduledItemGrantPerThresholdMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public List<ItemQuantityMessage> itemQuantities;
    }
}
