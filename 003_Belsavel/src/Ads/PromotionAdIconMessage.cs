/*
 * Protobuf contracts for news icons: each item pairs an icon image URL with the dialog ad it
 * opens, and a container holds the item array. Both nested fields start out non-null.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Ads
{
    [SerializeField]
    [ProtoContract]
    public class PromotionAdIconItemMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public PromotionAdDialogItemMessage dialogAd = new PromotionAdDialogItemMessage();

        [ProtoMember(2)]
        public string imageUrl;
    }

    [SerializeField]
    [ProtoContract]
    public class PromotionAdIconMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public PromotionAdIconItemMessage[] ads = new PromotionAdIconItemMessage[0];
    }
}
