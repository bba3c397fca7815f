/*
 * Protobuf contracts for the promotion menu. An item message holds store ids, display texts, URLs
 * and flags, and a menu message holds the item array plus animation settings. Unlike the dialog
 * and icon containers, ads and animationFrames have no initializer, so they can be null.
 * PromotionAdMenu turns a null array into an empty one.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Ads
{
    [Serializable]
    [ProtoContract]
    public class PromotionAdMenuItemMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string type;
        [ProtoMember(2)]
        public string appleAppId;
        [ProtoMember(3)]
        public string androidAppId;
        [ProtoMember(4)]
        public string iconImageUrl;
        [ProtoMember(5)]
        public string title;
        [ProtoMember(6)]
        public string description;
        [ProtoMember(7)]
        public string installButtonText;
        [ProtoMember(8)]
        public int notificationBubble;
        [ProtoMember(9)]
        public string appHandler;
        [ProtoMember(10)]
        public string installUrl;
        [ProtoMember(11)]
        public string engagementUrl;
        [ProtoMember(12)]
        public bool isBackgroundTappable;
        [ProtoMember(13)]
        public string playButtonText;
        [ProtoMember(14)]
        public bool appInstalledByUser;
    }

    [Serializable]
    [ProtoContract]
    public class PromotionAdMenuMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public PromotionAdMenuItemMessage[] ads;
        /// <summary>
        /// animationRepeatDelay and nextFrameInterval pass unchanged into the matching
        /// PromotionAdMenu properties.
        /// </summary>
        [ProtoMember(2)]
        public int animationRepeatDelay;
        [ProtoMember(3)]
        public float nextFrameInterval;
        [ProtoMember(4)]
        public string[] animationFrames;
    }
}
