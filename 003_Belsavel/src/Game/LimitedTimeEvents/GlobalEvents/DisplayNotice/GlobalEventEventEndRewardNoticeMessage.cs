using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventEventEndRewardNoticeMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ displayNotice;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ rewards;
        [ProtoMember(3)]
        public string headerText;
        [ProtoMember(4)]
        public string bodyText;
        [ProtoMember(5)]
        public string imageName;
    }
}
