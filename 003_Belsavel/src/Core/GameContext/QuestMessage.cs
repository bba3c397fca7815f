/*
 * Declares the quest definition message. It covers identity and title, links to other quests
 * through parentIds, orParentIds and childIds, level and rating bounds, release and expiration
 * times, rewards, the task list and nested view messages. protobuf-net ties each field to its
 * ProtoMember number, not to its name or position. A new field needs a number not yet in use, and
 * changing an existing one makes stored or received quests read into the wrong fields.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int questId;
        [ProtoMember(2)]
        public string title;
        /// <summary>
        /// protobuf-net writes nothing for an empty array, so an array field may read back as null
        /// rather than empty. Check parentIds, orParentIds, childIds, tasks and illustrationViews
        /// before use.
        /// </summary>
        [ProtoMember(3)]
        public int[] parentIds;
        [ProtoMember(4)]
        public int[] orParentIds;
        [ProtoMember(5)]
        public int customType;
        [ProtoMember(6)]
        public string chainName;
        [ProtoMember(7)]
        public int displayPriority;
        [ProtoMember(8)]
        public int externalPriority;
        [ProtoMember(9)]
        public int expirationRewardFavorCost;
        [ProtoMember(10)]
        public long expirationTime;
        [ProtoMember(11)]
        public string icon;
        [ProtoMember(12)]
        public int guideId;
        /// <summary>
        /// The short fields travel as varints like the int fields. Their range differs only in the
        /// C# type that receives them.
        /// </summary>
        [ProtoMember(13)]
        public short maxLevel;
        [ProtoMember(14)]
        public short minLevel;
        [ProtoMember(15)]
        public short minRating;
        [ProtoMember(16)]
        public long releaseTime;
        [ProtoMember(17)]
        public int rewardCash;
        [ProtoMember(18)]
        public int rewardSecondary;
        [ProtoMember(19)]
        public int rewardExperience;
        [ProtoMember(20)]
        public int rewardFavorPoints;
        [ProtoMember(21)]
        public int rewardFood;
        [ProtoMember(22)]
        public short rewardStars;
        [ProtoMember(23)]
        public short rewardEnergy;
        [ProtoMember(24)]
        public int rewardItemId;
        [ProtoMember(25)]
        public string rewardImageName;
        [ProtoMember(26)]
        public bool rewardHidden;
        [ProtoMember(27)]
        public int rewardItemQuantity;
        [ProtoMember(28)]
        public int rewardUnlockItemId;
        [ProtoMember(29)]
        public int rewardUnlockCraftId;
        [ProtoMember(30)]
        public int rewardUnlockExpansionId;
        [ProtoMember(31)]
        public string rewardAction;
        /// <summary>
        /// Each task carries its own questId and taskIndex. QuestProgressMessage keeps progress as
        /// lists read and written by task index.
        /// </summary>
        [ProtoMember(32)]
        public QuestTaskMessage[] tasks;
        [ProtoMember(33)]
        public int timeLimit;
        [ProtoMember(34)]
        public DetailsViewMessage detailsView;
        [ProtoMember(35)]
        public RewardViewMessage rewardView;
        [ProtoMember(36)]
        public IntroViewMessage introView;
        [ProtoMember(37)]
        public ExpirationViewMessage expirationView;
        [ProtoMember(38)]
        public IllustrationViewMessage[] illustrationViews;
        [ProtoMember(39)]
        public int[] childIds;
        [ProtoMember(40)]
        public int flags;
        [ProtoMember(41)]
        public int mutuallyExclusiveGroupId;
        [ProtoMember(42)]
        public string achievementId;
        /// <summary>
        /// Tag 43 is the highest number in use here.
        /// </summary>
        [ProtoMember(43)]
        public GameCurrencyAmountGroupMessage rewardCurrencyGroup;
    }
}
