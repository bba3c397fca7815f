/*
 * Declares a player state message: level progress, an inventory map and other int-keyed maps,
 * energy and purchase times, completed tutorials, a name-change count and several flags.
 * protobuf-net reads and writes each field by its ProtoMember number. Renumbering a field makes
 * data already stored or sent land in the wrong member.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Levels;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class PuzzleUserInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public LevelProgressDictionaryMessage levelProgress;
        /// <summary>
        /// This field only shares its name with GameSettingsMessage.isHintsEnabled; nothing here
        /// links the two.
        /// </summary>
        [ProtoMember(2)]
        public bool isHintsEnabled;
        [ProtoMember(3)]
        public IntToIntDictionaryMessage inventory;
        [ProtoMember(4)]
        public int timeForInfiniteEnergy;
        [ProtoMember(5)]
        public int infiniteEnergyLastCheckPoint;
        [ProtoMember(6)]
        public int lastPurchaseTime;
        [ProtoMember(7)]
        public int numberOfTimesChangedName;
        /// <summary>
        /// A list with no entries in the data reads back as null, so check for null before
        /// iterating.
        /// </summary>
        [ProtoMember(8)]
        public List<int> tutorialsCompleted;
        [ProtoMember(9)]
        public bool receivedReplayEventInitialBonus;
        [ProtoMember(10)]
        public IntToIntDictionaryMessage replayEventIntroDialogSeenTimes;
        [ProtoMember(11)]
        public bool isLiveReplayKitEnabled;
        [ProtoMember(12)]
        public IntToLongDictionaryMessage boostSaleData;
    }
}
