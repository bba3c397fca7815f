/*
 * Holds client configuration values as one protobuf-net contract, in which each field is linked to
 * the serialized data only by its ProtoMember tag number, not by its name or where it is declared.
 * The values cover asset and icon paths, feature switches, timeouts, intervals and thresholds,
 * currency identifiers, advertising, leaderboard and screen resolution settings, and several
 * nested dictionary messages. The only logic is the AudioFileForAction getter, which creates its
 * backing message on first use. A field missing from the data keeps its CLR default: zero, false
 * or null.
 */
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
    /// ProtoContract makes protobuf-net map only members that carry ProtoMember. A new field needs
    /// a tag not already used in this class. Changing an existing tag stops data written with the
    /// old tag from being read into that field.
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
        /// Tag 22 is declared between tags 15 and 16, but declaration order has no effect on how
        /// the field is written or read.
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
        /// <summary>
        /// Nothing here creates this nested message, so it stays null when tag 20 is absent, and
        /// readers must check for null before using it.
        /// </summary>
        [ProtoMember(20)]
        public IntToIntDictionaryMessage proratedFertilizeCostParameters;
        [ProtoMember(21)]
        public bool useCurvedProratedFertilizeCost;
        [ProtoMember(23)]
        public TrackingPreferenceMessage trackingPreference;
        [ProtoMember(24)]
        public string crossPromoQuestThumbnailImagePath;
        /// <summary>
        /// The list is not initialised here, so it is null rather than empty when the data holds no
        /// tag 25 entries.
        /// </summary>
        [ProtoMember(25)]
        public List<string> fontsDowngradeLanguages;
        [ProtoMember(26)]
        public bool downgradeFontsIfMissingCharacters;
        [ProtoMember(27)]
        public StringToStringDictionaryMessage qualityTieredAssets;
        /// <summary>
        /// An enum is serialized as its integer value, so renumbering AssetQuality members changes
        /// what already stored data means.
        /// </summary>
        [ProtoMember(28)]
        public AssetQuality deviceTier;
        [ProtoMember(29)]
        public int targetFrameRate;
        /// <summary>
        /// This private field is filled from tag 30. Name only sets the member's protobuf name; the
        /// tag still identifies it in the binary data.
        /// </summary>
        [ProtoMember(30, Name = "audioFileForAction")]
        StringToStringDictionaryMessage _audioFileForAction;

        /// <summary>
        /// The getter has no setter. Callers read or change the dictionary it returns, and those
        /// changes stay in the field that is serialized as tag 30.
        /// </summary>
        public Dictionary<string, string> AudioFileForAction {
            get {
                // Deserializing leaves the field null when tag 30 is absent. Creating an empty
                // message here keeps the next line from dereferencing null. Later calls then reuse
                // that same instance, so edits accumulate rather than being lost.
                if (_audioFileForAction == null) {
                    _audioFileForAction = new StringToStringDictionaryMessage();
                }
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

        /// <summary>
        /// Unlike AudioFileForAction, this property returns the raw field with no lazy creation, so
        /// it can yield null. Setting it replaces or clears the message whose data
        /// AudioFileForAction returns. The two names differ only by the case of the first letter.
        /// </summary>
        internal StringToStringDictionaryMessage audioFileForAction { get { return _audioFileForAction; } set { _audioFileForAction = value; } }
        [ProtoMember(31)]
        public int antiAliasing;
        [ProtoMember(32)]
        public int minLevelForShareSheet;
        [ProtoMember(33)]
        public bool shouldShowShareSheet;
        [ProtoMember(34)]
        public bool useAsyncLoading;
        [ProtoMember(35)]
        public int cacheMaximumAvailableDiskSpace;
        [ProtoMember(36)]
        public int cacheExpirationDelay;
        [ProtoMember(37)]
        public bool shouldLNConvertUnicodePointToUTF8;
        [ProtoMember(38)]
        public int maxDailyBonusCount;
        [ProtoMember(39)]
        public int totalPrefabLoadFailureTrackingThreshold;
        [ProtoMember(40)]
        public int distinctPrefabLoadFailureTrackingThreshold;
        [ProtoMember(45)]
        public string deviceLODTier;
        [ProtoMember(46)]
        public bool useAssetLODs;
        [ProtoMember(47)]
        public int minLevelForReplayKit;
        [ProtoMember(48)]
        public int diskSpaceTrackingInterval;
        [ProtoMember(49)]
        public int socialPlatformAuthenticateTimeOut;
        [ProtoMember(50)]
        public bool shouldTrackFailures;
        [ProtoMember(51)]
        public bool shouldAlwaysTrackPrefabLoaderFailure;
        [ProtoMember(52)]
        public int loadAssetTrackingTimeout;
        [ProtoMember(54)]
        public bool trackUserApplicationQuitEnabled;
        [ProtoMember(55)]
        public int trackUserApplicationQuitMovesLeft;
        [ProtoMember(56)]
        public int drawCallTrackingInterval;
        [ProtoMember(57)]
        public bool shouldUseNotificationPreauthorizationDialog;
        [ProtoMember(58)]
        public bool shouldAlwaysPromptForNotificationPermissions;
        [ProtoMember(59)]
        public bool shouldTrackMemoryWarnings;
        /// <summary>
        /// A float is encoded as a fixed 32-bit value, unlike the variable-length encoding used for
        /// the int fields around it.
        /// </summary>
        [ProtoMember(60)]
        public float deviceRotationDelay;
        [ProtoMember(61)]
        public string adjustAppToken;
        [ProtoMember(62)]
        public StringToStringDictionaryMessage adjustEventsToTrack;
        [ProtoMember(63)]
        public bool disableLogOfflineCache;
        [ProtoMember(64)]
        public int maxOfflineLogFiles;
        [ProtoMember(65)]
        public int performanceTrackerFlushInterval;
        /// <summary>
        /// When tag 301 is absent the array is left null, not empty.
        /// </summary>
        [ProtoMember(301)]
        public string[] additionalFontAssets;
        [ProtoMember(302)]
        public bool shouldLoadAdditionalFontAssetsBeforeGameStart;
        [ProtoMember(400)]
        public bool socialSignOnEnabled;
        [ProtoMember(401)]
        public bool shouldSignoutOfAllNetworks;
        /// <summary>
        /// Like the other nested dictionary messages, this one is null unless tag 402 is present.
        /// </summary>
        [ProtoMember(402)]
        public StringToIntDictionaryMessage socialSignOnSuppressMessages;
        [ProtoMember(403)]
        public bool automaticLoginToGameCenter;
        [ProtoMember(404)]
        public StringToStringDictionaryMessage socialSignOnNetworkDisplayNames;
        [ProtoMember(405)]
        public string socialSignOnApiVersion;
        /// <summary>
        /// This list stays null unless tag 500 is present.
        /// </summary>
        [ProtoMember(500)]
        public List<string> assetBundlesToUnload;
        /// <summary>
        /// These five currency identifiers are plain ints that default to 0 when absent.
        /// </summary>
        [ProtoMember(600)]
        public int cashCurrencyId;
        [ProtoMember(601)]
        public int favorCurrencyId;
        [ProtoMember(602)]
        public int cash2CurrencyId;
        [ProtoMember(603)]
        public int socialPointsCurrencyId;
        [ProtoMember(604)]
        public int foodCurrencyId;
        [ProtoMember(700)]
        public IntToIntDictionaryMessage replayEventDemotions;
        [ProtoMember(701)]
        public IntToIntDictionaryMessage replayEventPromotions;
        [ProtoMember(750)]
        public int rewardedVideoAdsRequestCooldown;
        [ProtoMember(751)]
        public int rewardedVideoAdsRequestTimeout;
        [ProtoMember(752)]
        public int rewardedVideoAdsPlayTimeout;
        [ProtoMember(753)]
        public int rewardedVideoAdsMultitaskTimeout;
        [ProtoMember(760)]
        public bool interstitialAdsEnabled;
        [ProtoMember(761)]
        public bool onlyShowInterstitialToNonPayers;
        [ProtoMember(762)]
        public int minTimeUntilNextInterstitialAdInSeconds;
        [ProtoMember(763)]
        public int interstitialAdsPlayAttempts;
        [ProtoMember(764)]
        public int interstitialAdsRequestTimeout;
        [ProtoMember(765)]
        public int interstitialAdsRequestCooldown;
        [ProtoMember(766)]
        public int interstitialAdsShowTimeout;
        [ProtoMember(767)]
        public int minLevelForInterstitialAds;
        [ProtoMember(768)]
        public int interstitialAdsPlacement;
        [ProtoMember(769)]
        public int interstitialAdsSuppressDuration;
        [ProtoMember(770)]
        public int minStoreProductPriceTierToRemoveInterstitialAds;
        [ProtoMember(771)]
        public bool showNoAdsBanner;
        [ProtoMember(772)]
        public int interstitialAdsDayCap;
        /// <summary>
        /// This list stays null unless tag 800 is present, and so does the one at tag 806.
        /// </summary>
        [ProtoMember(800)]
        public List<int> kingOfTheHillLeaderboardPointDelimiters;
        [ProtoMember(801)]
        public int kingOfTheHillMatchmakerPollingTimeout;
        [ProtoMember(802)]
        public int kingOfTheHillLeaderboardMinRefreshInterval;
        [ProtoMember(803)]
        public int kingOfTheHillDethronementPollInterval;
        [ProtoMember(804)]
        public int minPointsRequiredForReceivingKingOfTheHillRewards;
        [ProtoMember(805)]
        public bool shouldSkipRanksForTiesInKingOfTheHillLeaderboard;
        [ProtoMember(806)]
        public List<int> globalEventLeaderboardUserPointDelimiters;
        /// <summary>
        /// This field and the one at tag 808 use long, while the similar king-of-the-hill values at
        /// tags 801 and 802 use int. Changing a long to int could truncate values that were written
        /// above the int range.
        /// </summary>
        [ProtoMember(807)]
        public long globalEventMatchmakerPollingTimeout;
        [ProtoMember(808)]
        public long globalEventLeaderboardMinRefreshInterval;
        [ProtoMember(809)]
        public int globalEventMaxDisplayRank;
        [ProtoMember(810)]
        public bool shouldSkipRanksForTiesInGlobalEventLeaderboard;
        [ProtoMember(820)]
        public bool isMembershipPurchasingEnabled;
        [ProtoMember(821)]
        public int numberOfActiveMemberships;
        [ProtoMember(822)]
        public string membershipProductIdentifierTemplate;
        [ProtoMember(823)]
        public IntToStringDictionaryMessage membershipProductIdentifierTemplateByType;
        [ProtoMember(850)]
        public int newsPollingInterval;
        [ProtoMember(900)]
        public bool destroyDecorationNodeSpecifierAfterNodeLoaded;
        /// <summary>
        /// A long that is 0 when tag 901 is absent. Code comparing it against a time must treat 0
        /// as a possible value.
        /// </summary>
        [ProtoMember(901)]
        public long scheduledClientCacheResetTimestamp;
        [ProtoMember(950)]
        public bool matchReferenceResolution;
        [ProtoMember(951)]
        public int referenceResolutionWidth;
        [ProtoMember(952)]
        public int referenceResolutionHeight;
        [ProtoMember(953)]
        public bool matchToReferenceResolutionHeight;
        /// <summary>
        /// A float, like deviceRotationDelay, so it can hold fractional values, unlike the int
        /// width and height at tags 951 and 952.
        /// </summary>
        [ProtoMember(954)]
        public float minDownsizePercentage;
    }
}
