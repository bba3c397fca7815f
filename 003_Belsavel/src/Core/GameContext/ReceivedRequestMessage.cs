/*
 * Protobuf data record for one received request: its id and acceptance flag, the item and
 * quantity, and the sender's account, profile, Facebook id, names and level.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.Core.GameContext
{
    [ProtoContract]
    [Serializable]
    public class ReceivedRequestMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string requestId;
        [ProtoMember(2)]
        public bool hasAcceptedRequest;
        [ProtoMember(3)]
        public string senderAccountId;
        [ProtoMember(4)]
        public string senderProfileId;
        [ProtoMember(5)]
        public string senderName;
        [ProtoMember(6)]
        public int itemId;
        [ProtoMember(7)]
        public int itemQuantity;
        [ProtoMember(8)]
        public int receivedTime;
        [ProtoMember(9)]
        public string senderFbuid;
        /// <summary>
        /// Unlike the gift record, the sender's Facebook name sits at field 10 under a different
        /// name.
        /// </summary>
        [ProtoMember(10)]
        public string facebookName;
        [ProtoMember(11)]
        public int senderLevel;
    }
}
