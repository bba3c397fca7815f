/*
 * Top-level protobuf message bundling the menu, dialog and news-icon payloads under tags 1 to 3.
 * Each section starts as an empty sub-message, so a new instance has no null sections.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Ads
{
    [Serializable]
    [ProtoContract]
    public class PromotionAdsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public PromotionAdMenuMessage menu = new PromotionAdMenuMessage();
        [ProtoMember(2)]
        public PromotionAdDialogMessage dialog = new PromotionAdDialogMessage();
        [ProtoMember(3)]
        public PromotionAdIconMessage newsIcon = new PromotionAdIconMessage();
    }
}
