/*
 * Exposes the app's tuning values as read-only members over the AppConstantsMessage held by this
 * game context model. Every getter reads through M, which falls back to a shared, freshly
 * constructed message while Data is null. Reads made before the data arrives therefore return that
 * message's values and do not fail on a null reference. Map fields are wrapper objects whose inner
 * data dictionary is returned by reference. IsAvailable lets callers check whether real data is
 * loaded before relying on these values.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel
{
/// <summary>
/// The app's constants from the "AppConstants" game context property. Callers outside
/// Belsavel.Core reach the shared constants as AppConstants.SharedConstants.
/// </summary>
public class AppConstants : GameContextModel<AppConstantsMessage, AppConstants>
{
    /// <summary>
    /// Names Belsavel.Core.AppConstants.SharedConstants from here, where the class hides that
    /// namespace; it adds nothing.
    /// </summary>
    public class SharedConstants : Belsavel.Core.AppConstants.SharedConstants
    {
    }

    /// <summary>
    /// This static instance is the fallback for every read while Data is null, across all instances
    /// of the class.
    /// </summary>
    private static readonly AppConstantsMessage kEmpty = new AppConstantsMessage();

    /// <summary>
    /// Short-circuits: Instance is read only after IsInstantiated reports that one exists, and the
    /// result is true only if that instance also has data.
    /// </summary>
    public static bool IsAvailable()
    {
        return IsInstantiated() && Instance.HasData();
    }

    private AppConstantsMessage M
    {
        // Falling back to kEmpty here keeps each getter below free of its own null check on Data.
        get { return Data ?? kEmpty; }
    }

    public int EnergyRecoveryTime { get { return M.energyRecoveryTime; } }
    public int EnergyIncrement { get { return M.energyIncrement; } }
    public int EnergyRefillItemId { get { return M.energyRefillItemId; } }
    /// <summary>
    /// The property name differs from the message field it reads, eventsEnabled.
    /// </summary>
    public bool LimitedTimeEventsEnabled { get { return M.eventsEnabled; } }

    public int ScoreForScoreType(ScoreCalculator.ScoreType scoreType)
    {
        int score;
        // Scores are keyed by the enum's int value. The method returns 0 when scores is null or
        // has no entry for the type. For example, a type whose int value is 3 gives 0 if
        // scores.data has no key 3.
        return M.scores != null && M.scores.data.TryGetValue((int)scoreType, out score) ? score : 0;
    }

    public AnimationsMessage Animations { get { return M.animations; } }
    /// <summary>
    /// AutoLoginSocialPlatform, FacebookInitialLoginBonusFavor and GiftItemId are methods rather
    /// than properties. They read the message the same way as the properties, with no extra work.
    /// </summary>
    public bool AutoLoginSocialPlatform() { return M.autoLoginSocialPlatform; }
    /// <summary>
    /// Map fields arrive wrapped, and the getter unwraps .data, returning null when the wrapper
    /// itself is absent. ExtraMovesPriceSchedule, IdleAnimationProbabilities, ItemIconMapping and
    /// ObjectPoolLimits behave the same way, so callers of all five must handle null. The returned
    /// dictionary is the model's own, not a copy.
    /// </summary>
    public Dictionary<int, string> BigText { get { return M.bigText != null ? M.bigText.data : null; } }
    public float BombDeformMagnitude { get { return M.bombDeformMagnitude; } }
    public float BombDeformRadius { get { return M.bombDeformRadius; } }
    public int BoostSlotsMaxCount { get { return M.boostSlotsMaxCount; } }
    public int ButterflyMoveRestoreCount { get { return M.butterflyMoveRestoreCount; } }
    public float DefaultDeformMagnitude { get { return M.defaultDeformMagnitude; } }
    public float DefaultDeformRadius { get { return M.defaultDeformRadius; } }
    public int DefaultVortexCount { get { return M.defaultVortexCount; } }
    public AssetQuality DeviceTier { get { return M.deviceTier; } }
    public bool DisableFBInvites { get { return M.disableFBInvites; } }
    public int ExtraMovesItemId { get { return M.extraMovesItemId; } }
    public Dictionary<int, int> ExtraMovesPriceSchedule { get { return M.extraMovesPriceSchedule != null ? M.extraMovesPriceSchedule.data : null; } }
    public FacebookDialogConstantsMessage FacebookDialogConstants { get { return M.facebookDialogConstants; } }
    public int FacebookInitialLoginBonusFavor() { return M.facebookInitialLoginBonusFavor; }
    /// <summary>
    /// List and message-typed values are returned straight from the message with no fallback. They
    /// are whatever the message holds, null included, even when data is loaded.
    /// </summary>
    public List<float> FakeLeaderboardMultipliers { get { return M.fakeLeaderboardMultipliers; } }
    public List<string> FakeLeaderboardNames { get { return M.fakeLeaderboardNames; } }
    public int GateVisibleLevelDistance { get { return M.gateVisibleLevelDistance; } }
    public int GiftItemId() { return M.giftItemId; }
    public bool GlobalEventExitConfirmationDoNotShowAgainButtonEnabled { get { return M.globalEventExitConfirmationDoNotShowAgainButtonEnabled; } }
    public long GlobalEventUseBMKFormatPointThreshold { get { return M.globalEventUseBMKFormatPointThreshold; } }
    public int GroupDataRefreshInterval { get { return M.groupDataRefreshInterval; } }
    public Dictionary<string, int> IdleAnimationProbabilities { get { return M.idleAnimationProbabilities != null ? M.idleAnimationProbabilities.data : null; } }
    public Dictionary<int, string> ItemIconMapping { get { return M.itemIconMapping != null ? M.itemIconMapping.data : null; } }
    public int KingOfTheHillSpecialWorldTutorialId { get { return M.kingOfTheHillSpecialWorldTutorialId; } }
    public int KingOfTheHillWorldMapTutorialId { get { return M.kingOfTheHillWorldMapTutorialId; } }
    public int LeaderboardCacheTime { get { return M.leaderboardCacheTime; } }
    public List<string> LoadingScreenImages { get { return M.loadingScreenImages; } }
    public LocalNotificationConstantsMessage LocalNotificationConstants { get { return M.localNotificationConstants; } }
    public List<LocalNotificationMessage> LocalNotifications { get { return M.localNotifications; } }
    public int MinLevelForQuests { get { return M.minLevelForQuests; } }
    public int MinLevelForReplayKit { get { return M.minLevelForReplayKit; } }
    public int MinPackageDownloadLevel { get { return M.minPackageDownloadLevel; } }
    public int NameChangePriceIncrement { get { return M.nameChangePriceIncrement; } }
    public int NewsRefreshInterval { get { return M.newsRefreshInterval; } }
    public Dictionary<string, int> ObjectPoolLimits { get { return M.objectPoolLimits != null ? M.objectPoolLimits.data : null; } }
    public List<int> ReplayEventLevelBlacklist { get { return M.replayEventLevelBlacklist; } }
    public int ReplayEventLevelCooldown { get { return M.replayEventLevelCooldown; } }
    public int ReplayEventInitialTokenBonus { get { return M.replayEventInitialTokenBonus; } }
    public int ReplayEventLowestReplayLevel { get { return M.replayEventLowestReplayLevel; } }
    public int ReplayEventMaxNumberOfReplayLevels { get { return M.replayEventMaxNumberOfReplayLevels; } }
    public int ReplayEventMaxWindow { get { return M.replayEventMaxWindow; } }
    public int ReplayEventMinLevel { get { return M.replayEventMinLevel; } }
    public int ReplayEventNumberOfLevelsToForceAdd { get { return M.replayEventNumberOfLevelsToForceAdd; } }
    public int ReplayEventNumberOfPreviousLevelsInForceAddWindow { get { return M.replayEventNumberOfPreviousLevelsInForceAddWindow; } }
    public float ReplayEventProbabilityOfNextLevelBeingReplayEventLevel { get { return M.replayEventProbabilityOfNextLevelBeingReplayEventLevel; } }
    public float ReplayEventProportionOfEligibleLevels { get { return M.replayEventProportionOfEligibleLevels; } }
    public int ReplayEventWeek { get { return M.replayEventWeek; } }
    public int SaleDialogCooldown { get { return M.saleDialogCooldown; } }
    public string SaleProductId { get { return M.saleProductId; } }
    public bool ShouldTrackFailuresOnMap { get { return M.shouldTrackFailuresOnMap; } }
    public float SwapDeformMagnitude { get { return M.swapDeformMagnitude; } }
    public float SwapDeformRadius { get { return M.swapDeformRadius; } }
    public ThirdPartyConstantsMessage ThirdPartyConstants { get { return M.thirdPartyConstants; } }
    public TileToPrefabMapMessage TilePrefabs { get { return M.tilePrefabs; } }
    public bool UseOutOfEnergyPromotion { get { return M.useOutOfEnergyPromotion; } }
}
}
