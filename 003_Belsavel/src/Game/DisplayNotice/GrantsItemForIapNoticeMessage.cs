/*
 * Protobuf notice about an item granted for an in-app purchase. Each ProtoMember number is the
 * field's wire tag.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using ProtoBuf;

namespace Belsavel.Game.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class GrantsItemForIapNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        [ProtoMember(2)]
        public int displayItemId;
        [ProtoMember(3)]
        public string headerText;
        [ProtoMember(4)]
        public string bodyText;
        [ProtoMember(5)]
        public bool showBothEnergyAndBoost;

        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        /// <summary>
        /// The controller is named by its full type name as a string, so renaming that class means
        /// changing this string too.
        /// </summary>
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.GrantsItemForIapNoticeViewController"; } }
    }
}
