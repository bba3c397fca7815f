using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class PuzzleUserInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ levelProgress;
        [ProtoMember(2)]
        public bool isHintsEnabled;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ inventory;
        [ProtoMember(4)]
        public int timeForInfiniteEnergy;
        [ProtoMember(5)]
        public int infiniteEnergyLastCheckPoint;
        [ProtoMember(6)]
        public int lastPurchaseTime;
        [ProtoMember(7)]
        public int numberOfTimesChangedName;
        [ProtoMember(8)]
        public object /*H2B-UNRESOLVED*/ tutorialsCompleted;
        [ProtoMember(9)]
        public bool receivedReplayEventInitialBonus;
        [ProtoMember(10)]
        public object /*H2B-UNRESOLVED*/ replayEventIntroDialogSeenTimes;
        [ProtoMember(11)]
        public bool isLiveReplayKitEnabled;
        [ProtoMember(12)]
        public object /*H2B-UNRESOLVED*/ boostSaleData;
    }
}
