/*
 * Protobuf data for a special world event: the base limited-time event and its tasks, integer
 * timing settings, and the texts, image names and prefab names its dialogs and icons use. The
 * class only holds data. Tags jump from 43 to 50 and from 56 to 100. A new field needs a tag not
 * already used, and changing an existing tag breaks messages that were already serialized.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents;
using Belsavel.Puzzle;
using Belsavel.UI;
using ProtoBuf;

namespace Belsavel.Game.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class SpecialWorldEventMessage : ProtobufMessage
    {
        /// <summary>
        /// The shared limited-time event data. The fields below add what this event kind needs on
        /// top of it.
        /// </summary>
        [ProtoMember(1)]
        public LimitedTimeEventMessage eventMessage;
        [ProtoMember(2)]
        public List<AppLimitedTimeEventTaskMessage> tasks;
        /// <summary>
        /// Integer timing settings. Only minSecondsToDisplayEvent and secondsForOfflineSuccess
        /// state their unit in the name.
        /// </summary>
        [ProtoMember(3)]
        public int minSecondsToDisplayEvent;
        [ProtoMember(4)]
        public int dialogPopupCooldown;
        [ProtoMember(5)]
        public int almostExpiredThreshold;
        [ProtoMember(6)]
        public int secondsForOfflineSuccess;
        [ProtoMember(7)]
        public int eventPostExpiredThreshold;
        /// <summary>
        /// Player-facing texts, mostly header and body pairs for the intro, expiring, expired,
        /// completed and locked states.
        /// </summary>
        [ProtoMember(8)]
        public string eventExpiredLong;
        [ProtoMember(9)]
        public string eventExpiredHeader;
        [ProtoMember(10)]
        public string eventCompletedHeader;
        [ProtoMember(11)]
        public string eventCompleted;
        [ProtoMember(12)]
        public string eventCompletedOffline;
        [ProtoMember(13)]
        public string eventIntro;
        [ProtoMember(14)]
        public string eventIntroHeader;
        [ProtoMember(15)]
        public string eventExpiring;
        [ProtoMember(16)]
        public string eventExpiringHeader;
        [ProtoMember(17)]
        public string eventLockedHeader;
        [ProtoMember(18)]
        public string eventLockedDescription;
        [ProtoMember(19)]
        public string rewardsDescription;
        [ProtoMember(20)]
        public string eventConnectionHeader;
        /// <summary>
        /// Image names, resolved by name when the views load them.
        /// </summary>
        [ProtoMember(21)]
        public string regionImage;
        /// <summary>
        /// An integer, unlike the neighbouring image and text fields.
        /// </summary>
        [ProtoMember(22)]
        public int favorRewards;
        [ProtoMember(23)]
        public string eventConnectToGainPrizeImage;
        [ProtoMember(24)]
        public string eventCompleteLeftImage;
        [ProtoMember(25)]
        public string eventCompleteRightImage;
        [ProtoMember(26)]
        public string eventLockedImage;
        [ProtoMember(27)]
        public string eventExpiredImage;
        [ProtoMember(28)]
        public string eventExpiringImage;
        [ProtoMember(29)]
        public string eventTimerBackgroundImage;
        [ProtoMember(30)]
        public string rewardImage;
        [ProtoMember(31)]
        public string iconImage;
        [ProtoMember(32)]
        public string rewardSuccessDescription;
        /// <summary>
        /// Pairs with iconImage, as isExitIconAnimated pairs with exitIconImage.
        /// </summary>
        [ProtoMember(33)]
        public bool isIconAnimated;
        [ProtoMember(34)]
        public string exitIconImage;
        [ProtoMember(35)]
        public bool isExitIconAnimated;
        /// <summary>
        /// Prefab names for the exit and enter icons. The dialog prefabs follow at tags 39 to 41.
        /// </summary>
        [ProtoMember(36)]
        public string exitIconPrefabName;
        [ProtoMember(37)]
        public string enterIconPrefabName;
        [ProtoMember(38)]
        public PuzzleItemRewardListMessage rewardListMessage;
        [ProtoMember(39)]
        public string eventStartDialogPrefabName;
        [ProtoMember(40)]
        public string eventExpiringDialogPrefabName;
        [ProtoMember(41)]
        public string eventExpiredDialogPrefabName;
        /// <summary>
        /// Help entries with their title at tag 43.
        /// </summary>
        [ProtoMember(42)]
        public DisplayInfoHelpListMessage eventFAQInfoListMessage;
        [ProtoMember(43)]
        public string eventFAQTitle;
        /// <summary>
        /// Images for the community basket, leaderboard header, team and the motd panels.
        /// </summary>
        [ProtoMember(50)]
        public string communityBasketImage;
        [ProtoMember(51)]
        public string leaderboardHeaderImage;
        [ProtoMember(52)]
        public string teamImage;
        [ProtoMember(53)]
        public string motdTeamImage;
        [ProtoMember(54)]
        public string motdPersonalImage;
        [ProtoMember(55)]
        public string motdLeaderboardImage;
        [ProtoMember(56)]
        public string motdCommunityImage;
        /// <summary>
        /// Tags from 100 hold the koh images: reward and plain character, new-king background,
        /// event end, and character win and lose.
        /// </summary>
        [ProtoMember(100)]
        public string kohRewardCharacterImage;
        [ProtoMember(101)]
        public string kohCharacterImage;
        [ProtoMember(102)]
        public string kohNewKingBackgroundImage;
        [ProtoMember(103)]
        public string kohEventEndImage;
        [ProtoMember(104)]
        public string kohCharacterWinImage;
        [ProtoMember(105)]
        public string kohCharacterLoseImage;
    }
}
