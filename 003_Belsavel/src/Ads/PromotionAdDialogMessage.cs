/*
 * Protobuf contracts for dialog ads. The item message carries each ad's store ids, image URLs, a
 * size, the tap-button and close-button rectangles, a close delay, links and handler names. The
 * container message holds an array of these items. The ProtoMember tag numbers fix the wire
 * format, so renumbering a field would stop already encoded data from mapping onto it.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Ads
{
    [Serializable]
    [ProtoContract]
    public class PromotionAdDialogItemMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string type;
        [ProtoMember(2)]
        public string appleAppId;
        [ProtoMember(3)]
        public string androidAppId;
        [ProtoMember(4)]
        public bool isScreenTappable;
        [ProtoMember(5)]
        public int buttonX;
        [ProtoMember(6)]
        public int buttonY;
        [ProtoMember(7)]
        public int buttonW;
        [ProtoMember(8)]
        public int buttonH;
        [ProtoMember(9)]
        public string backgroundImageUrl;
        /// <summary>
        /// width and height are floats. PromotionAdDialogExtensions compares them to decide the
        /// orientation and formats them into the "WxH" URL token.
        /// </summary>
        [ProtoMember(10)]
        public float width;
        [ProtoMember(11)]
        public float height;
        [ProtoMember(12)]
        public string closeButtonImageUrl;
        [ProtoMember(13)]
        public int closeX;
        [ProtoMember(14)]
        public int closeY;
        [ProtoMember(15)]
        public int closeW;
        [ProtoMember(16)]
        public int closeH;
        [ProtoMember(17)]
        public int closeDelay;
        [ProtoMember(18)]
        public string installUrl;
        [ProtoMember(19)]
        public string engagementUrl;
        [ProtoMember(20)]
        public string appHandler;
        [ProtoMember(21)]
        public string iconName;
    }

    [ProtoContract]
    [Serializable]
    public class PromotionAdDialogMessage : ProtobufMessage
    {
        /// <summary>
        /// A freshly constructed container holds an empty array, not null.
        /// </summary>
        [ProtoMember(1)]
        public PromotionAdDialogItemMessage[] ads = new PromotionAdDialogItemMessage[0];
    }
}
