/*
 * Display notice for the end of a King of the Hill event, carrying the notice payload, a reward
 * list and a rank. Its controller name is a fixed class name string, the same one the image
 * variant returns.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using Belsavel.Puzzle;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillEventEndRewardNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        [ProtoMember(2)]
        public PuzzleItemRewardListMessage rewards;
        [ProtoMember(3)]
        public int rank;

        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventEndRewardViewController"; } }
    }
}
