using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.AppConstants;
using Belsavel.Core.Protobuf;

// ReSharper disable RedundantAssignment, PartialMethodWithSinglePart, RedundantNameQualifier
// ReSharper disable InconsistentNaming, RedundantOverridenMember, CheckNamespace, ConvertToAutoProperty
// ReSharper disable ArrangeAccessorOwnerBody, NotAccessedField.Local

namespace Belsavel.Core.AppConstants {
    /// <summary>
    /// Settings the client receives from its server; protobuf-net reads each field by its
    /// ProtoMember tag, so tags must stay unique and unchanged even when fields are reordered.
    /// </summary>
    [Serializable, ProtoContract]
    public class SharedConstantsMessage : ProtobufMessage {
        [ProtoMember(1)]
        public string helpUrl;
        [ProtoMember(2)]
        public string backgroundPrefab;
        [ProtoMember(3)]
        public string questRewardIconCash;
        [ProtoMember(4)]
        public string questRewardIconCash2;
        [ProtoMember(5)]
        public string questRewardIconExp;
        [ProtoMember(6)]
        public string questRewardIconFavor;
        [ProtoMember(7)]
        public string questRewardIconFood;
        [ProtoMember(8)]
        public string questRewardIconStars;
        [ProtoMember(9)]
        public string questRewardIconEnergy;
        [ProtoMember(10)]
        public string questRewardIconExpansion;
        [ProtoMember(11)]
        public bool performanceTrackingEnabled;
        [ProtoMember(12)]
        public string androidPublicKey;
        [ProtoMember(13)]
        public bool disableBugsnag;
        [ProtoMember(14)]
        public string androidProjectId;
        [ProtoMember(15)]
        public bool checkStorageCapacityForLoot;
        /// <summary>
        /// Tag 22 sits out of order among 15 and 16; the tag, not the position, decides what the
        /// wire value maps to.
        /// </summary>
        [ProtoMember(22)]
        public int timedOutLoginDelay;
        [ProtoMember(16)]
        public string interactiveRewardIconCash;
        [ProtoMember(17)]
        public string interactiveRewardIconCash2;
        [ProtoMember(18)]
        public string interactiveRewardIconExp;
        [ProtoMember(19)]
        public string interactiveRewardIconFavor;
        [ProtoMember(20)]
        public IntToIntDictionaryMessage proratedFertilizeCostParameters;
        [ProtoMember(21)]
        public bool useCurvedProratedFertilizeCost;
        [ProtoMember(23)]
        public TrackingPreferenceMessage trackingPreference;
        [ProtoMember(24)]
        public string crossPromoQuestThumbnailImagePath;
        [ProtoMember(25)]
        public List<string> fontsDowngradeLanguages;
        [ProtoMember(26)]
        public bool downgradeFontsIfMissingCharacters;
        [ProtoMember(27)]
        public StringToStringDictionaryMessage qualityTieredAssets;
        [ProtoMember(28)]
        public AssetQuality deviceTier;
        [ProtoMember(29)]
        public int targetFrameRate;
        /// <summary>
        /// Private field still serialized under tag 30; Name keeps the contract name as
        /// "audioFileForAction" without the underscore.
        /// </summary>
        [ProtoMember(30, Name = "audioFileForAction")]
        StringToStringDictionaryMessage _audioFileForAction;

        /// <summary>
        /// Never returns null: a missing message is replaced by an empty one on first read, and
        /// that instance is kept in the field.
        /// </summary>
        public Dictionary<string, string> AudioFileForAction {
            get {
                if (_audioFileForAction == null) {
                    _audioFileForAction = new StringToStringDictionaryMessage();
                }
                // Callers get the message's own dictionary, so edits made through it change this
                // message.
                return _audioFileForAction.data;
            }
        }

        // 100
        [ProtoMember(100)] [S8ServerDefaultValue(43200)] public int fbInvitableFriendRefreshDelay;
        [ProtoMember(101)] public bool facebookInitialLoginBonusEnabled;
        [ProtoMember(102)] public string fbPermissions;
        [ProtoMember(103)] public string fbFieldsRequested;
        [ProtoMember(104)] public int fbFriendsPlayingGameRefreshDelay;
        [ProtoMember(105)] public string fbAppInviteAppLinkUrl;
        [ProtoMember(106)] public string fbAppInvitePreviewImageUrl;

        // 200
        [ProtoMember(200)] public IntToStringDictionaryMessage boardPositionFinderMap;

        [ProtoMember(300)] public StringToStringDictionaryMessage localizationDeviceFontMap;
    }
}
