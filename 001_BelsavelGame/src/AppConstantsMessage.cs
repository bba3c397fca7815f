/*
 * Carries the app-wide configuration as one protobuf contract: a nested shared-constants block
 * exposed through ISharedConstants, plus scalar settings, lists and dictionary messages, each tied
 * to a fixed field number. Reference members start null and value members start at zero or false,
 * so any field missing from a decoded payload keeps that default. Field numbers, not member names
 * or their order, decide how bytes map to members, so renumbering a member breaks data already
 * encoded.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core.AppConstants;
using Belsavel.Core.Protobuf;

using Belsavel.Core;
using ProtoBuf;

namespace Belsavel.Game
{
	[ProtoContract(), Serializable()]
	public class AppConstantsMessage : ProtobufMessage, ISharedConstants
	{
	
		[ProtoMember(1)]
		public SharedConstantsMessage sharedConstants = null;
		
		/// <summary>
		/// Read-only view of field 1 that satisfies ISharedConstants. It returns the same
		/// reference, so callers get null whenever the payload omitted field 1.
		/// </summary>
		public SharedConstantsMessage SharedConstants { get { return this.sharedConstants; } }

		[ProtoMember(2)]
		public int leaderboardCacheTime = 0;
		
		[ProtoMember(3)]
		public TileToPrefabMapMessage tilePrefabs = null;
	
		[ProtoMember(4)]
		public int energyRefillItemId = 0;
		
		[ProtoMember(5)]
		public int energyRecoveryTime = 0;
		
		[ProtoMember(6)]
		public int energyIncrement = 0;
		
		[ProtoMember(7)]
		public IntToIntDictionaryMessage scores = null;
		
		[ProtoMember(8)]
		public bool autoLoginSocialPlatform = false;
		
		[ProtoMember(9)]
		public StringToStringDictionaryMessage qualityTieredAssets = null;
		
		/// <summary>
		/// This enum field has no initializer, so when the payload omits it the value stays
		/// (AssetQuality)0, whether or not that value is a named member.
		/// </summary>
		[ProtoMember(10)]
		public AssetQuality deviceTier;
		
		[ProtoMember(11)]
		public LocalNotificationConstantsMessage localNotificationConstants = null;
		
		/// <summary>
		/// Like the other lists here, this stays null rather than empty when the payload carries no
		/// entries, because protobuf-net creates the list only when it reads an element.
		/// </summary>
		[ProtoMember(12)]
		public List<LocalNotificationMessage> localNotifications = null;
		
		[ProtoMember(13)]
		public int facebookInitialLoginBonusFavor = 0;
		
		[ProtoMember(14)]
		public int giftItemId = 0;
		
		[ProtoMember(15)]
		public FacebookDialogConstantsMessage facebookDialogConstants = null;
				
		[ProtoMember(16)]
		public int extraMovesItemId = 0;
		
		[ProtoMember(17)]
		public int boostSlotsMaxCount = 0;
		
		/// <summary>
		/// This member and several later ones have no initializer. C# already starts them at 0 or
		/// false, which matches the explicit defaults elsewhere in the class.
		/// </summary>
		[ProtoMember(18)]
		public int maxGiftsAcceptedPerDay;
		
		[ProtoMember(19)]
		public int newsRefreshInterval;
		
		[ProtoMember(20)]
		public int groupDataRefreshInterval;
		
		[ProtoMember(21)]
		public IntToStringDictionaryMessage bigText = null;
		
		[ProtoMember(22)]
		public bool disableFBInvites;
		
		[ProtoMember(23)]
		public string saleProductId = null;
		
		[ProtoMember(24)]
		public int saleDialogCooldown;
		
		[ProtoMember(25)]
		public int minPackageDownloadLevel;
		
		[ProtoMember(26)]
		public List<string> loadingScreenImages = null;

		[ProtoMember(27)]
		public bool disableUpsellFBIncentivization = false;

		[ProtoMember(28)]
		public int minLevelForQuests = 0;

        /// <summary>
        /// Number 29 stays declared so that payloads which still carry it decode into this member.
        /// Giving 29 to a different member would make those payloads decode into the wrong field.
        /// </summary>
        [Obsolete("Moved to SharedConstantsMessage")]
		[ProtoMember(29)]
		public int minLevelForReplayKit = 0;

		[ProtoMember(30)]
		public AnimationsMessage animations = null;

		[ProtoMember(31)]
		public int miningMinScrollPreventingRowsAtBottom = 0;
		
		[ProtoMember(32)]
		public int miningMinScrollRows = 0;
		
		/// <summary>
		/// Five radius members (33 to 37) are followed by four magnitude members (38 to 41).
		/// lineBlast has a radius but no magnitude.
		/// </summary>
		[ProtoMember(33)]
		public float defaultDeformRadius;
		
		[ProtoMember(34)]
		public float matchDeformRadius;
		
		[ProtoMember(35)]
		public float bombDeformRadius;
		
		[ProtoMember(36)]
		public float lineBlastDeformRadius;
		
		[ProtoMember(37)]
		public float swapDeformRadius;
		
		[ProtoMember(38)]
		public float defaultDeformMagnitude;
		
		[ProtoMember(39)]
		public float matchDeformMagnitude;
		
		[ProtoMember(40)]
		public float bombDeformMagnitude;
		
		[ProtoMember(41)]
		public float swapDeformMagnitude;

		[ProtoMember(42)]
		public List<string> fakeLeaderboardNames;

		[ProtoMember(43)]
		public List<float> fakeLeaderboardMultipliers;

		[ProtoMember(44)]
		public int infiniteEnergyItemId = 0;

		[ProtoMember(45)]
		public int defaultVortexCount;

		[ProtoMember(46)]
		public ThirdPartyConstantsMessage thirdPartyConstants = null;
		
		[ProtoMember(47)]
		public StringToIntDictionaryMessage idleAnimationProbabilities = null;
		
		[ProtoMember(48)]
		public int butterflyMoveRestoreCount;
		
		[ProtoMember(49)]
		public int gateVisibleLevelDistance;
		
		[ProtoMember(50)]
		public IntToIntArrayDictionaryMessage targetScoresOverride = null;
		
		[ProtoMember(51)]
		public bool eventsEnabled = false;
		
		[ProtoMember(52)]
		public float levelCompleteMusicDelay = 0;

		[ProtoMember(53)]
		public IntToStringDictionaryMessage itemIconMapping = null;
		
		[ProtoMember(54)]
		public int replayEventLevelCooldown;
		
		[ProtoMember(55)]
		public int replayEventMinLevel;
		
		[ProtoMember(56)]
		public int replayEventLowestReplayLevel;
		
		[ProtoMember(57)]
		public int replayEventNumberOfPreviousLevelsInForceAddWindow;
		
		[ProtoMember(58)]
		public int replayEventNumberOfLevelsToForceAdd;
		
		[ProtoMember(59)]
		public int replayEventMaxWindow;
		
		[ProtoMember(60)]
		public int replayEventMaxNumberOfReplayLevels;
		
		[ProtoMember(61)]
		public float replayEventProportionOfEligibleLevels;
		
		[ProtoMember(62)]
		public bool useOutOfEnergyPromotion = false;
		
		[ProtoMember(63)]
		public bool outOfEnergyPromotionOnMap = false;

		[ProtoMember(64)]
		public bool outOfEnergyBundlePackDisplayEnabled = false;
		
		[ProtoMember(65)]
		public StringToIntDictionaryMessage objectPoolLimits = null;
		
		[ProtoMember(66)]
		public int maxSecondsToWaitForBoardLoading;
		
		[ProtoMember(67)]
		public List<int> replayEventLevelBlacklist = null;
		
		[ProtoMember(68)]
		public int nameChangePriceIncrement = 0;
		
		/// <summary>
		/// The numbers jump from 68 to 71. Data carrying field 69 or 70 has no member here to fill.
		/// </summary>
		[ProtoMember(71)]
		public int replayEventWeek;
		
		[ProtoMember(72)]
		public int replayEventInitialTokenBonus = 0;
		
		[ProtoMember(73)]
		public float replayEventProbabilityOfNextLevelBeingReplayEventLevel = 0;
		
		[ProtoMember(74)]
		public bool shouldBlockIfWorldNotDownloaded;
		
		[ProtoMember(75)]
		public bool periodicGarbageCollectionEnabled;
		
		[ProtoMember(76)]
		public bool memoryWarningGarbageCollectionEnabled;

        [ProtoMember(77)]
		public int numberOfLevelsBetweenPNAuthPrompt;

		[ProtoMember(78)]
		public bool shouldPromptPNAuthAtStartOfSession;

		[ProtoMember(79)]
		public int kingOfTheHillWorldMapTutorialId;

		[ProtoMember(80)]
		public int kingOfTheHillSpecialWorldTutorialId;
		
		[ProtoMember(81)]
		public IntToIntDictionaryMessage extraMovesPriceSchedule = null;

		[ProtoMember(82)]
		public int minLevelToShowPNPrompt;

		[ProtoMember(83)]
		public bool shouldTrackFailuresOnMap;

		[ProtoMember(84)]
		public int maxLevelForLiveReplayKit;

		[ProtoMember(85)]
		public int minLevelForLiveReplayKit;

		[ProtoMember(86)]
		public bool globalEventExitConfirmationDoNotShowAgainButtonEnabled
						= false;

		/// <summary>
		/// This is the only 64-bit integer among the settings, so it can hold values above
		/// 2,147,483,647.
		/// </summary>
		[ProtoMember(87)]
		public long globalEventUseBMKFormatPointThreshold;
		
		[ProtoMember(88)]
		public int numSlotsPerFrameForFindingSuggestedTiles;
		
		[ProtoMember(89)]
		public CurrencyShop.GrantsItemForIapMessage grantsIapItemMapping = null;

		[ProtoMember(90)]
		public int noAdsPurchaseReminderDuration;

		[ProtoMember(91)]
		public int noAdsPurchaseReminderCapPerDay;
	}
}
