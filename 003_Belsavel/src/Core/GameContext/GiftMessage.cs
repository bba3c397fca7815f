/*
 * Protobuf data record for one received gift: the item and its quantity, the sender's account,
 * profile and Facebook identities with name, avatar and level, and whether it was accepted or came
 * from a request.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.Core.GameContext
{
    [ProtoContract]
    [Serializable]
    public class GiftMessage : ProtobufMessage
    {
        /// <summary>
        /// Field numbers define the wire format, so keep them unchanged when adding fields.
        /// </summary>
        [ProtoMember(1)]
        public string giftId;
        [ProtoMember(2)]
        public bool hasAcceptedGift;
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
        public string senderAvatar;
        [ProtoMember(10)]
        public bool fromRequest;
        [ProtoMember(11)]
        public string senderFbuid;
        [ProtoMember(12)]
        public string senderFBName;
        [ProtoMember(13)]
        public int senderLevel;
    }
}
