/*
 * Variant of the event-end reward notice that adds a background image and a character image as
 * string fields 4 and 5. Fields 1 to 3 match the plain variant, and it names the same view
 * controller class, so both variants lead to one controller.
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
    public class KingOfTheHillEventEndRewardWithImagesNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        [ProtoMember(2)]
        public PuzzleItemRewardListMessage rewards;
        [ProtoMember(3)]
        public int rank;
        [ProtoMember(4)]
        public string backgroundImage;
        [ProtoMember(5)]
        public string characterImage;

        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventEndRewardViewController"; } }
    }
}
