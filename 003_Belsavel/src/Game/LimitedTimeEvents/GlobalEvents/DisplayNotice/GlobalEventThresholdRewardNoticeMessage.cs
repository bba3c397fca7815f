using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventThresholdRewardNoticeMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        [ProtoMember(2)]
        public ItemQuantityListMessage rewards;
        [ProtoMember(3)]
        public int prizeNumber;
        [ProtoMember(4)]
        public bool presentImmediate;
    }
}
