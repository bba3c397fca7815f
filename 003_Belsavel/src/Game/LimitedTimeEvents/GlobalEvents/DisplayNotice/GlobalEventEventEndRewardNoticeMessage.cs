/*
 * Protobuf notice sent when a global event ends, carrying the rewards list and the texts and image
 * for its dialog.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventEventEndRewardNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        /// <summary>
        /// The rewards are a list of item quantities, so one notice can grant several items.
        /// </summary>
        [ProtoMember(2)]
        public ItemQuantityListMessage rewards;
        [ProtoMember(3)]
        public string headerText;
        [ProtoMember(4)]
        public string bodyText;
        [ProtoMember(5)]
        public string imageName;

        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        /// <summary>
        /// The controller is named by its full type name as a string, so renaming that class means
        /// changing this string too.
        /// </summary>
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventEndCollectRewardDialogViewController"; } }
    }
}
