using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillDethronementNoticeMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
    }
}
