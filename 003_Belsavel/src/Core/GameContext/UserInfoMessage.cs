/*
 * Declares the player record message: identity, level and experience, energy and currency amounts,
 * nested progress and settings messages, timestamps and flags. Tags run 1 to 25, then 50, 100 to
 * 101 and 110 to 112. protobuf allows such gaps, and only these numbers tie a field to stored or
 * received data.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class UserInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string mobId;
        [ProtoMember(3)]
        public string name;
        [ProtoMember(4)]
        public string accountName;
        [ProtoMember(5)]
        public int level;
        /// <summary>
        /// Experience also has a long field under tag 23. Keeping this declaration keeps tag 6 from
        /// being given to a field of another type.
        /// </summary>
        [ProtoMember(6)]
        public int experience_DEPRECATED;
        [ProtoMember(7)]
        public int energy;
        [ProtoMember(8)]
        public int maxEnergy;
        [ProtoMember(9)]
        public int cash;
        [ProtoMember(10)]
        public int cash2;
        [ProtoMember(11)]
        public int favorAmount;
        [ProtoMember(12)]
        public string facebookId;
        [ProtoMember(13)]
        public string avatar;
        /// <summary>
        /// A nested message absent from the data is null, so check progress and settings before
        /// reading their fields.
        /// </summary>
        [ProtoMember(14)]
        public UserProgressMessage progress;
        [ProtoMember(15)]
        public UserSettingsMessage settings;
        [ProtoMember(16)]
        public int serverTime;
        [ProtoMember(17)]
        public int energyLastCheckpoint;
        [ProtoMember(18)]
        public int happiness;
        /// <summary>
        /// With no entries in the data this list reads back as null.
        /// </summary>
        [ProtoMember(19)]
        public List<string> unlockedItemIds;
        [ProtoMember(20)]
        public long cashLastCheckpoint;
        [ProtoMember(21)]
        public bool isPayer;
        [ProtoMember(22)]
        public int source;
        [ProtoMember(23)]
        public long experience;
        [ProtoMember(24)]
        public int lastPurchaseTime;
        [ProtoMember(25)]
        public long createdTime;
        [ProtoMember(50)]
        public bool isTestingUser;
        [ProtoMember(100)]
        public bool receivedFbInitialLoginBonus;
        [ProtoMember(101)]
        public bool loggedInToFbAtLeastOnce;
        [ProtoMember(110)]
        public long interstitialAdsNextAvailableTimestamp;
        [ProtoMember(111)]
        public long interstitialAdsLastSeenDayTimestamp;
        [ProtoMember(112)]
        public int interstitialAdsViewCountToday;
    }
}
