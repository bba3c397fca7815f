/*
 * Wraps the shared-constants message so every getter can be read before data arrives. Each getter
 * reads through M, which swaps in one empty message when Data or its SharedConstants is null.
 * Scalars then come back as their defaults and dictionaries as new empty ones. Lists, strings and
 * message references come back as whatever the empty message holds. IsAvailable lets callers tell
 * real values from such defaults.
 */
using System.Collections.Generic;
using System.Globalization;
using Belsavel.Core.GameContext;

namespace Belsavel.Core.AppConstants
{
    /// <summary>
    /// The constants every app shares, read from the SharedConstantsMessage inside the
    /// "AppConstants" game context property. Before data arrives each value is its default.
    /// </summary>
    public class SharedConstants : GameContextModel<ISharedConstants, SharedConstants>, ISharedConstantsDataSource
    {
        /// <summary>
        /// Shared by all instances and never written here, so M can hand it out without allocating
        /// on each call.
        /// </summary>
        private static readonly SharedConstantsMessage kEmpty = new SharedConstantsMessage();

        public static bool IsAvailable()
        {
            // The checks run left to right, so Instance is read only after IsInstantiated reports
            // true.
            return IsInstantiated() && Instance.HasData() && Instance.Data.SharedConstants != null;
        }

        private SharedConstantsMessage M
        {
            // Data and Data.SharedConstants are tested on every call, so data that arrives later
            // is seen at once without any reset.
            get { return Data != null && Data.SharedConstants != null ? Data.SharedConstants : kEmpty; }
        }

        /// <summary>
        /// True when fonts are to be downgraded and the device language is one that needs it.
        /// </summary>
        public bool IsFontsDowngradeRequired
        {
            get
            {
                // Needs both the flag and a language list. With the flag on, a list holding "ja"
                // and a current culture of ja-JP, TwoLetterISOLanguageName is "ja" and the result
                // is true. A null list gives false.
                return M.downgradeFontsIfMissingCharacters && M.fontsDowngradeLanguages != null
                    && M.fontsDowngradeLanguages.Contains(CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
            }
        }

        /// <summary>
        /// Most getters below return the message field as stored, with no check or conversion.
        /// </summary>
        public string AdjustAppToken { get { return M.adjustAppToken; } }
        /// <summary>
        /// When the map is missing, a new empty dictionary is built on each call, so entries added
        /// to it are lost.
        /// </summary>
        public Dictionary<string, string> AdjustEventsToTrack { get { return M.adjustEventsToTrack != null ? M.adjustEventsToTrack.data : new Dictionary<string, string>(); } }
        public string AndroidProjectId { get { return M.androidProjectId; } }
        /// <summary>
        /// Lists, unlike dictionaries, are passed through as they are and can be null, so callers
        /// must check them.
        /// </summary>
        public List<string> AssetBundlesToUnload { get { return M.assetBundlesToUnload; } }
        /// <summary>
        /// Reads automaticLoginToGameCenter; the public name and the message name differ here.
        /// </summary>
        public bool AutomaticLoginToSocialPlatform { get { return M.automaticLoginToGameCenter; } }
        public Dictionary<int, string> BoardPositionFinderMap { get { return M.boardPositionFinderMap != null ? M.boardPositionFinderMap.data : new Dictionary<int, string>(); } }
        /// <summary>
        /// Currency ids are plain ints and read 0 until data arrives.
        /// </summary>
        public int CashCurrencyId { get { return M.cashCurrencyId; } }
        public bool CheckStorageCapacityForLoot { get { return M.checkStorageCapacityForLoot; } }
        public bool DestroyDecorationNodeSpecifierAfterNodeLoaded { get { return M.destroyDecorationNodeSpecifierAfterNodeLoaded; } }
        /// <summary>
        /// Taken straight from the message; before data it is the enum's default value.
        /// </summary>
        public AssetQuality DeviceTier { get { return M.deviceTier; } }
        public int DistinctPrefabLoadFailureTrackingThreshold { get { return M.distinctPrefabLoadFailureTrackingThreshold; } }
        public int DrawCallTrackingInterval { get { return M.drawCallTrackingInterval; } }
        public int FavorCurrencyId { get { return M.favorCurrencyId; } }
        public int FoodCurrencyId { get { return M.foodCurrencyId; } }
        /// <summary>
        /// A long, unlike the int intervals of the King of the Hill getters.
        /// </summary>
        public long GlobalEventLeaderboardMinRefreshInterval { get { return M.globalEventLeaderboardMinRefreshInterval; } }
        /// <summary>
        /// Another list passed through as is, possibly null.
        /// </summary>
        public List<int> GlobalEventLeaderboardUserPointDelimiters { get { return M.globalEventLeaderboardUserPointDelimiters; } }
        public long GlobalEventMatchmakerPollingTimeout { get { return M.globalEventMatchmakerPollingTimeout; } }
        public int GlobalEventMaxDisplayRank { get { return M.globalEventMaxDisplayRank; } }
        public string HelpUrl { get { return M.helpUrl; } }
        public string CrossPromoQuestThumbnailImagePath { get { return M.crossPromoQuestThumbnailImagePath; } }
        public string InteractiveRewardIconCash { get { return M.interactiveRewardIconCash; } }
        public string InteractiveRewardIconExp { get { return M.interactiveRewardIconExp; } }
        public string InteractiveRewardIconFavor { get { return M.interactiveRewardIconFavor; } }
        /// <summary>
        /// Each interstitial getter reads one field, and none combines them, so callers apply the
        /// enable flag, caps and cooldowns themselves.
        /// </summary>
        public int InterstitialAdsDayCap { get { return M.interstitialAdsDayCap; } }
        public bool InterstitialAdsEnabled { get { return M.interstitialAdsEnabled; } }
        /// <summary>
        /// Backed by onlyShowInterstitialToNonPayers.
        /// </summary>
        public bool InterstitialAdsForNonPayerOnly { get { return M.onlyShowInterstitialToNonPayers; } }
        public int InterstitialAdsPlacement { get { return M.interstitialAdsPlacement; } }
        public int InterstitialAdsRequestCooldown { get { return M.interstitialAdsRequestCooldown; } }
        public int InterstitialAdsRequestTimeout { get { return M.interstitialAdsRequestTimeout; } }
        public int InterstitialAdsShowTimeout { get { return M.interstitialAdsShowTimeout; } }
        public int InterstitialAdsSuppressDuration { get { return M.interstitialAdsSuppressDuration; } }
        /// <summary>
        /// Backed by minTimeUntilNextInterstitialAdInSeconds, not by a field of the same name.
        /// </summary>
        public int InterstitialAdsTimePeriod { get { return M.minTimeUntilNextInterstitialAdInSeconds; } }
        public int KingOfTheHillDethronementPollInterval { get { return M.kingOfTheHillDethronementPollInterval; } }
        public int KingOfTheHillLeaderboardMinRefreshInterval { get { return M.kingOfTheHillLeaderboardMinRefreshInterval; } }
        /// <summary>
        /// Possibly null, like the other delimiter list.
        /// </summary>
        public List<int> KingOfTheHillLeaderboardPointDelimiters { get { return M.kingOfTheHillLeaderboardPointDelimiters; } }
        public int KingOfTheHillMatchmakerPollingTimeout { get { return M.kingOfTheHillMatchmakerPollingTimeout; } }
        public int LoadAssetTrackingTimeout { get { return M.loadAssetTrackingTimeout; } }
        public bool MatchReferenceResolution { get { return M.matchReferenceResolution; } }
        public bool MatchToReferenceResolutionHeight { get { return M.matchToReferenceResolutionHeight; } }
        public int MaxDailyBonusCount { get { return M.maxDailyBonusCount; } }
        /// <summary>
        /// The only float among these getters; it reads 0 before data.
        /// </summary>
        public float MinDownsizePercentage { get { return M.minDownsizePercentage; } }
        public int MinLevelForInterstitialAds { get { return M.minLevelForInterstitialAds; } }
        public int MinPointsRequiredForReceivingKingOfTheHillRewards { get { return M.minPointsRequiredForReceivingKingOfTheHillRewards; } }
        public bool PerformanceTrackingEnabled { get { return M.performanceTrackingEnabled; } }
        public string QuestRewardIconCash { get { return M.questRewardIconCash; } }
        public string QuestRewardIconEnergy { get { return M.questRewardIconEnergy; } }
        public string QuestRewardIconExp { get { return M.questRewardIconExp; } }
        public string QuestRewardIconExpansion { get { return M.questRewardIconExpansion; } }
        public string QuestRewardIconFavor { get { return M.questRewardIconFavor; } }
        public string QuestRewardIconFood { get { return M.questRewardIconFood; } }
        public string QuestRewardIconStars { get { return M.questRewardIconStars; } }
        /// <summary>
        /// Height and width come from separate fields and read 0 until data arrives; IsAvailable
        /// tells whether they are real.
        /// </summary>
        public int ReferenceResolutionHeight { get { return M.referenceResolutionHeight; } }
        public int ReferenceResolutionWidth { get { return M.referenceResolutionWidth; } }
        /// <summary>
        /// Both replay maps fall back to a new empty dictionary on each call.
        /// </summary>
        public Dictionary<int, int> ReplayEventDemotions { get { return M.replayEventDemotions != null ? M.replayEventDemotions.data : new Dictionary<int, int>(); } }
        public Dictionary<int, int> ReplayEventPromotions { get { return M.replayEventPromotions != null ? M.replayEventPromotions.data : new Dictionary<int, int>(); } }
        public int RewardedVideoAdsMultitaskTimeout { get { return M.rewardedVideoAdsMultitaskTimeout; } }
        public int RewardedVideoAdsPlayTimeout { get { return M.rewardedVideoAdsPlayTimeout; } }
        public int RewardedVideoAdsRequestCooldown { get { return M.rewardedVideoAdsRequestCooldown; } }
        public int RewardedVideoAdsRequestTimeout { get { return M.rewardedVideoAdsRequestTimeout; } }
        public bool ShouldAlwaysTrackPrefabLoaderFailure { get { return M.shouldAlwaysTrackPrefabLoaderFailure; } }
        /// <summary>
        /// Backed by shouldSignoutOfAllNetworks, spelled differently from the property.
        /// </summary>
        public bool ShouldSignOutOfAllNetworks { get { return M.shouldSignoutOfAllNetworks; } }
        public bool ShouldSkipRanksForTiesInGlobalEventLeaderboard { get { return M.shouldSkipRanksForTiesInGlobalEventLeaderboard; } }
        public bool ShouldSkipRanksForTiesInKingOfTheHillLeaderboard { get { return M.shouldSkipRanksForTiesInKingOfTheHillLeaderboard; } }
        public bool ShouldTrackFailures { get { return M.shouldTrackFailures; } }
        /// <summary>
        /// A string that may be null, like the other string getters.
        /// </summary>
        public string SocialSignOnApiVersion { get { return M.socialSignOnApiVersion; } }
        /// <summary>
        /// A message reference, null when the field is unset.
        /// </summary>
        public TrackingPreferenceMessage TrackingPreference { get { return M.trackingPreference; } }
        public int TotalPrefabLoadFailureTrackingThreshold { get { return M.totalPrefabLoadFailureTrackingThreshold; } }
        /// <summary>
        /// Named in lowercase, as the message fields are.
        /// </summary>
        public bool trackUserApplicationQuitEnabled { get { return M.trackUserApplicationQuitEnabled; } }
        public int trackUserApplicationQuitMovesLeft { get { return M.trackUserApplicationQuitMovesLeft; } }
        public bool IsMembershipPurchasingEnabled { get { return M.isMembershipPurchasingEnabled; } }
        public int NumberOfActiveMemberships { get { return M.numberOfActiveMemberships; } }
        public string MembershipProductIdentifierTemplate { get { return M.membershipProductIdentifierTemplate; } }
        /// <summary>
        /// Keyed by int, with the same fresh empty dictionary fallback as the others.
        /// </summary>
        public Dictionary<int, string> MembershipProductIdentifierTemplateByType { get { return M.membershipProductIdentifierTemplateByType != null ? M.membershipProductIdentifierTemplateByType.data : new Dictionary<int, string>(); } }
        /// <summary>
        /// The Cash2 getters mirror their Cash counterparts but read separate fields.
        /// </summary>
        public string QuestRewardIconCash2 { get { return M.questRewardIconCash2; } }
        public string InteractiveRewardIconCash2 { get { return M.interactiveRewardIconCash2; } }
        public int Cash2CurrencyId { get { return M.cash2CurrencyId; } }
    }
}
