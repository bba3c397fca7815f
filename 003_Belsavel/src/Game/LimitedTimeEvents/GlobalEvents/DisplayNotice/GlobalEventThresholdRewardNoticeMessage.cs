/*
 * Protobuf notice for a global event reward reached at a threshold. It carries the rewards, a
 * prize number and the presentImmediate flag.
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
    public class GlobalEventThresholdRewardNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        [ProtoMember(2)]
        public ItemQuantityListMessage rewards;
        [ProtoMember(3)]
        public int prizeNumber;
        /// <summary>
        /// The flag is only carried here; nothing in this class reads it.
        /// </summary>
        [ProtoMember(4)]
        public bool presentImmediate;

        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        /// <summary>
        /// The controller is named by its full type name as a string, so renaming that class means
        /// changing this string too.
        /// </summary>
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventUnlockChestRewardViewController"; } }
    }
}
