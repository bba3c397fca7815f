/*
 * Builds the static knownTypes table of the protobuf-net TypeModel subclass GarnoLor, pairing 592
 * types with the integers 0 through 591, one number per type. The static constructor does all the
 * work in a single pass of Dictionary.Add calls and touches no other state. Entries come in
 * blocks: map and schedule messages, dictionary wrappers, list wrappers, Belsavel.Game containers,
 * single messages, a second set of list wrappers, Belsavel.Game single messages, and a final group
 * without a Message suffix. Every number is an explicit literal, so moving a line changes no
 * pairing, while editing a literal changes that type's number.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// The runtime runs this static constructor once, before the first access to a static
        /// member of GarnoLor or the creation of its first instance. If any Add below throws, the
        /// type initializer fails, and each later use of GarnoLor raises
        /// TypeInitializationException. One bad entry therefore disables the whole model, not just
        /// its own type.
        /// </summary>
        static GarnoLor()
        {
            // The capacity 592 equals the number of Add calls below (indices 0 through 591), so
            // the table fills without the dictionary growing its storage. Add throws
            // ArgumentException when a Type is already present, so a repeated typeof becomes a
            // startup failure. A repeated number is accepted silently, because values are never
            // compared. The numbers run without gaps, so the next free one is 592.
            knownTypes = new System.Collections.Generic.Dictionary<Type, int>(592);
            // Indices 0 to 16 are ordered by simple name whatever the namespace. AppStringsMessage
            // from Belsavel.Core.GameContext comes first and CTAInfoMessage from
            // Belsavel.CellBoard second, because 'Ap' sorts before 'CT'. The namespace identifies
            // the type but does not decide its position.
            knownTypes.Add(typeof(Belsavel.Core.GameContext.AppStringsMessage), 0);
            knownTypes.Add(typeof(Belsavel.CellBoard.CTAInfoMessage), 1);
            knownTypes.Add(typeof(Belsavel.CurrencyShop.GrantsItemForIapMessage), 2);
            // ItemGrantScheduleMessage at 3 and ItemGrantSchedulesMessage at 4 are separate types
            // whose names differ by one trailing letter. The dictionary keys on the Type itself,
            // so the near match causes no collision, and the shorter name sorts first.
            knownTypes.Add(typeof(Belsavel.Items.ItemGrantScheduleMessage), 3);
            knownTypes.Add(typeof(Belsavel.Items.ItemGrantSchedulesMessage), 4);
            knownTypes.Add(typeof(Belsavel.Levels.LevelsLeaderboardFriendMapMessage), 5);
            knownTypes.Add(typeof(Belsavel.Levels.LevelsLeaderboardLevelMapMessage), 6);
            knownTypes.Add(typeof(Belsavel.Core.Initialization.PrefabPreloadMapMessage), 7);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage), 8);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage), 9);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage), 10);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.SharedQuestProgressMapMessage), 11);
            knownTypes.Add(typeof(Belsavel.Shop.StoreProductTypeToMapMessage), 12);
            // TrackingPreferenceMessage sits at 13 in the opening run, while
            // TrackingPreferenceDetailsMessage from the same Belsavel.Core.AppConstants namespace
            // sits at 440 among single messages. Types of one namespace can be far apart, so
            // finding every type of a namespace means scanning the whole table.
            knownTypes.Add(typeof(Belsavel.Core.AppConstants.TrackingPreferenceMessage), 13);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.UserDefinedNodesMessage), 14);
            knownTypes.Add(typeof(Belsavel.Items.UserScheduledItemGrantsMessage), 15);
            knownTypes.Add(typeof(Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage), 16);
            // Index 17 restarts the alphabet with ActiveOrdersDictionaryMessage. It opens a run
            // through 62 in which every simple name ends in DictionaryMessage, sorted by that
            // name. Types from many Belsavel namespaces are mixed with unqualified ones in a
            // single order.
            knownTypes.Add(typeof(Belsavel.OrderBoard.ActiveOrdersDictionaryMessage), 17);
            knownTypes.Add(typeof(Belsavel.Social.AppRequestInfoDictionaryMessage), 18);
            // This entry and the other primitive wrappers, such as IntToDoubleDictionaryMessage,
            // StringToIntDictionaryMessage, IntArrayMessage and Vector3Message, are named without
            // a namespace. They resolve through this file's namespace or the global namespace.
            // Moving a type with the same simple name into Belsavel.Core.Protobuf would silently
            // change which type gets the index.
            knownTypes.Add(typeof(AssetMetaInfoDictionaryMessage), 19);
            knownTypes.Add(typeof(Belsavel.BundlePacks.BundlePacksDictionaryMessage), 20);
            knownTypes.Add(typeof(Belsavel.Market.CategorySlotDictionaryMessage), 21);
            knownTypes.Add(typeof(Belsavel.CurrencyShop.CoinPackageDictionaryMessage), 22);
            knownTypes.Add(typeof(Belsavel.Crafting.CraftDictionaryMessage), 23);
            knownTypes.Add(typeof(Belsavel.EndGameBundles.EndGameBundleDictionaryMessage), 24);
            knownTypes.Add(typeof(Belsavel.Items.EntityDictionaryMessage), 25);
            knownTypes.Add(typeof(Belsavel.CellBoard.ExpansionDictionaryMessage), 26);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage), 27);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage), 28);
            // GlobalEventRewardTierDictionaryMessage at 29 and its V2 variant at 30 are distinct
            // Type keys with neighbouring numbers. After the shared prefix
            // 'GlobalEventRewardTier', 'D' comes before 'V', so the plain name takes the lower
            // number.
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage), 29);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage), 30);
            knownTypes.Add(typeof(Belsavel.Currency.IntToCostMessageDictionaryMessage), 31);
            knownTypes.Add(typeof(IntToDoubleDictionaryMessage), 32);
            knownTypes.Add(typeof(IntToFloatDictionaryMessage), 33);
            // IntToIntArrayDictionaryMessage at 34 precedes IntToIntDictionaryMessage at 35,
            // because after the common 'IntToInt', 'A' sorts before 'D'. The same comparison puts
            // each array form ahead of its plain counterpart for Long (36 before 37) and String
            // (38 before 39).
            knownTypes.Add(typeof(IntToIntArrayDictionaryMessage), 34);
            knownTypes.Add(typeof(IntToIntDictionaryMessage), 35);
            knownTypes.Add(typeof(IntToLongArrayDictionaryMessage), 36);
            knownTypes.Add(typeof(IntToLongDictionaryMessage), 37);
            knownTypes.Add(typeof(IntToStringArrayDictionaryMessage), 38);
            knownTypes.Add(typeof(IntToStringDictionaryMessage), 39);
            knownTypes.Add(typeof(Belsavel.Items.ItemDictionaryMessage), 40);
            knownTypes.Add(typeof(Belsavel.Loot.ItemLootDictionaryMessage), 41);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage), 42);
            knownTypes.Add(typeof(Belsavel.Levels.LevelDataDictionaryMessage), 43);
            knownTypes.Add(typeof(Belsavel.Levels.LevelProgressDictionaryMessage), 44);
            knownTypes.Add(typeof(Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage), 45);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.QuestDictionaryMessage), 46);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage), 47);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage), 48);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage), 49);
            knownTypes.Add(typeof(Belsavel.UserStat.SharedUserStatDictionaryMessage), 50);
            // The four StringTo wrappers at 51 to 54 follow the order Bool, Float, Int, String.
            // They complete the unqualified primitive dictionaries that began with the IntTo group
            // at 32.
            knownTypes.Add(typeof(StringToBoolDictionaryMessage), 51);
            knownTypes.Add(typeof(StringToFloatDictionaryMessage), 52);
            knownTypes.Add(typeof(StringToIntDictionaryMessage), 53);
            knownTypes.Add(typeof(StringToStringDictionaryMessage), 54);
            knownTypes.Add(typeof(Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage), 55);
            knownTypes.Add(typeof(Belsavel.CellBoard.UserExpansionDictionaryMessage), 56);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage), 57);
            knownTypes.Add(typeof(Belsavel.CellBoard.UserItemDictionaryMessage), 58);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage), 59);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage), 60);
            knownTypes.Add(typeof(Belsavel.UserStat.UserStatSubkeyDictionaryMessage), 61);
            knownTypes.Add(typeof(Belsavel.Tutorials.UserTutorialProgressDictionaryMessage), 62);
            // Index 63 starts a run through 101 of names ending in ListMessage, ordered by simple
            // name from BoostSalePackageListMessage to UserMembershipListMessage. A second,
            // shorter run of list types sits at 491 to 498. List wrappers are therefore not all
            // adjacent, and checking one range does not cover them all.
            knownTypes.Add(typeof(Belsavel.Items.BoostSalePackageListMessage), 63);
            knownTypes.Add(typeof(Belsavel.Items.CellBoardItemListMessage), 64);
            knownTypes.Add(typeof(Belsavel.CellBoard.CellCraftQueueListMessage), 65);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.DecorationNodeListMessage), 66);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.DecorationNodeTypeListMessage), 67);
            knownTypes.Add(typeof(Belsavel.UI.DisplayInfoHelpListMessage), 68);
            // GameCurrencyExchangeRateListMessage at 69 comes before GameCurrencyListMessage at
            // 70, because after 'GameCurrency', 'E' sorts before 'L'.
            knownTypes.Add(typeof(Belsavel.Currency.GameCurrencyExchangeRateListMessage), 69);
            knownTypes.Add(typeof(Belsavel.Currency.GameCurrencyListMessage), 70);
            knownTypes.Add(typeof(Belsavel.Gate.GateListMessage), 71);
            knownTypes.Add(typeof(Belsavel.Gate.GateProgressListMessage), 72);
            // The three GlobalEvents list types at 73 to 75 share
            // Belsavel.LimitedTimeEvents.GlobalEvents. Deep namespaces like this are written out
            // in full on every entry, since the only using directives here are System, ProtoBuf
            // and ProtoBuf.Meta.
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage), 73);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage), 74);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage), 75);
            knownTypes.Add(typeof(Belsavel.Items.ItemListMessage), 76);
            knownTypes.Add(typeof(Belsavel.Items.ItemQuantityListMessage), 77);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage), 78);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage), 79);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage), 80);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage), 81);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage), 82);
            knownTypes.Add(typeof(Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage), 83);
            knownTypes.Add(typeof(Belsavel.Loot.LootDropListMessage), 84);
            knownTypes.Add(typeof(Belsavel.Loot.LootEntryListMessage), 85);
            // Indices 102 to 116 hold the Belsavel.Game container and dictionary types, kept apart
            // from the single-item Game messages that start at 499.
            knownTypes.Add(typeof(Belsavel.Loot.LootPoolListMessage), 86);
            knownTypes.Add(typeof(Belsavel.Membership.MembershipPackageListMessage), 87);
            knownTypes.Add(typeof(Belsavel.Payouts.PayoutPoolListMessage), 88);
            knownTypes.Add(typeof(Belsavel.Puzzle.PuzzleItemRewardListMessage), 89);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.QuestListMessage), 90);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage), 91);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage), 92);
            // ReplayEventListMessage at 93 falls between ReplayEventLeaderboardUserListMessage at
            // 92 and ReplayEventProgressListMessage at 94. After 'ReplayEvent', 'Le' sorts before
            // 'Li', and 'Li' before 'Pr'.
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventListMessage), 93);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventProgressListMessage), 94);
            knownTypes.Add(typeof(Belsavel.RewardGroupBundles.RewardGroupBundleListMessage), 95);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialListMessage), 96);
            knownTypes.Add(typeof(Belsavel.BundlePacks.UserBundlePackOfferCountListMessage), 97);
            knownTypes.Add(typeof(Belsavel.Currency.UserGameCurrencyCapListMessage), 98);
            knownTypes.Add(typeof(Belsavel.Currency.UserGameCurrencyListMessage), 99);
            knownTypes.Add(typeof(Belsavel.Loot.UserLootTrackingListMessage), 100);
            knownTypes.Add(typeof(Belsavel.Membership.UserMembershipListMessage), 101);
            // AppLevelDataEndGameBundleCriterionMessage here at 102 and
            // AppLevelDataEndGameBundleCriteriaMessage at 505 are two separate Belsavel.Game
            // types. Their names differ only in the ending 'Criterion' against 'Criteria', and
            // each has its own key and number.
            knownTypes.Add(typeof(Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage), 102);
            knownTypes.Add(typeof(Belsavel.Game.AppLevelDataEndGameBundlesMessage), 103);
            knownTypes.Add(typeof(Belsavel.Game.BabiesMessage), 104);
            knownTypes.Add(typeof(Belsavel.Game.NarrativesMessage), 105);
            knownTypes.Add(typeof(Belsavel.Game.OwnedBabiesMessage), 106);
            knownTypes.Add(typeof(Belsavel.Game.UnlockedBabiesMessage), 107);
            knownTypes.Add(typeof(Belsavel.Game.WorldsMessage), 108);
            knownTypes.Add(typeof(Belsavel.Game.GlassDescriptorToIntDictionaryMessage), 109);
            knownTypes.Add(typeof(Belsavel.Game.RecipeAmountToIntDictionaryMessage), 110);
            // Several Game dictionaries here have single counterparts in the later Game run.
            // TileAttributeDictionaryMessage at 111 pairs with TileAttributeMessage at 547,
            // TutorialDictionaryMessage at 112 with Belsavel.Game.TutorialMessage at 571, and
            // WorldMapVignetteDictionaryMessage at 113 with WorldMapVignetteMessage at 575.
            knownTypes.Add(typeof(Belsavel.Game.TileAttributeDictionaryMessage), 111);
            knownTypes.Add(typeof(Belsavel.Game.TutorialDictionaryMessage), 112);
            knownTypes.Add(typeof(Belsavel.Game.WorldMapVignetteDictionaryMessage), 113);
            knownTypes.Add(typeof(Belsavel.Game.Gate.AppGateListMessage), 114);
            knownTypes.Add(typeof(Belsavel.Game.Items.AppItemListMessage), 115);
            knownTypes.Add(typeof(Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventListMessage), 116);
            // Index 117 opens the largest run, through 490: single message types from all over
            // Belsavel, ordered largely by simple name with case ignored. For example,
            // ApplyChangesMessage at 126 precedes AppRequestHistoryMessage at 127, because 'l'
            // comes before 'r'. A case-sensitive order would reverse them, since 'R' has a lower
            // character code than 'l'.
            knownTypes.Add(typeof(Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage), 117);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.AddCellChangeEventMessage), 118);
            knownTypes.Add(typeof(Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage), 119);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage), 120);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage), 121);
            knownTypes.Add(typeof(Belsavel.Shop.AmazonMarketTransactionMessage), 122);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.AnnouncementNoticeMessage), 123);
            knownTypes.Add(typeof(Belsavel.Core.Initialization.AppConfigFieldsMessage), 124);
            knownTypes.Add(typeof(Belsavel.Shop.AppleStoreTransactionMessage), 125);
            knownTypes.Add(typeof(Belsavel.Core.API.ApplyChangesMessage), 126);
            knownTypes.Add(typeof(Belsavel.Social.AppRequestHistoryMessage), 127);
            knownTypes.Add(typeof(Belsavel.Social.AppRequestInfoGroupMessage), 128);
            knownTypes.Add(typeof(Belsavel.Social.AppRequestInfoMessage), 129);
            knownTypes.Add(typeof(Belsavel.Social.AppRequestLimitMessage), 130);
            knownTypes.Add(typeof(Belsavel.Social.AppRequestUserInfoMessage), 131);
            knownTypes.Add(typeof(Belsavel.Core.AppVersionsMessage), 132);
            knownTypes.Add(typeof(Belsavel.Core.AssetLODDeviceTierCacheMessage), 133);
            // Belsavel.Core.AssetMetaInfoMessage at 134 is written with its namespace, while
            // AssetMetaInfoDictionaryMessage at 19 is not. The two related names are found by
            // different lookup paths, each through its own namespace.
            knownTypes.Add(typeof(Belsavel.Core.AssetMetaInfoMessage), 134);
            knownTypes.Add(typeof(Belsavel.Loot.BaseLootDropMessage), 135);
            knownTypes.Add(typeof(Belsavel.Items.BoardItemSummariesMessage), 136);
            knownTypes.Add(typeof(Belsavel.Items.BoardItemSummaryMessage), 137);
            knownTypes.Add(typeof(Belsavel.CellBoard.BoardMessage), 138);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage), 139);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage), 140);
            knownTypes.Add(typeof(Belsavel.Items.BoostSalePackageMessage), 141);
            knownTypes.Add(typeof(Belsavel.BundlePacks.BundlePackContentMessage), 142);
            knownTypes.Add(typeof(Belsavel.BundlePacks.BundlePackCriteriaMessage), 143);
            knownTypes.Add(typeof(Belsavel.BundlePacks.BundlePackDisplayInfoMessage), 144);
            knownTypes.Add(typeof(Belsavel.BundlePacks.BundlePackMessage), 145);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.BundlePackNoticeMessage), 146);
            knownTypes.Add(typeof(Belsavel.BundlePacks.BundlePacksInfoMessage), 147);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage), 148);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage), 149);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage), 150);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage), 151);
            knownTypes.Add(typeof(Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage), 152);
            knownTypes.Add(typeof(Belsavel.Shop.CachedTransactionMessage), 153);
            knownTypes.Add(typeof(Belsavel.Core.API.CallResultMessage), 154);
            knownTypes.Add(typeof(Belsavel.Market.CategorySlotMessage), 155);
            knownTypes.Add(typeof(Belsavel.Market.CategorySubcategoryPairMessage), 156);
            knownTypes.Add(typeof(Belsavel.Items.CellBoardItemMessage), 157);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.CellChangeEventMessage), 158);
            knownTypes.Add(typeof(Belsavel.CellBoard.CellCraftQueueMessage), 159);
            knownTypes.Add(typeof(Belsavel.CellBoard.CellMessage), 160);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ChangeEventMessage), 161);
            // ChangeEventMessage at 161 and ChangeEventMessageList at 162 are separate types. The
            // list type ends in 'List' rather than 'ListMessage', so by simple name it lands here
            // beside ChangeEventMessage and not in either list run.
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ChangeEventMessageList), 162);
            knownTypes.Add(typeof(Belsavel.CellBoard.CitizenMessage), 163);
            knownTypes.Add(typeof(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage), 164);
            knownTypes.Add(typeof(Belsavel.CurrencyShop.CoinPackageMessage), 165);
            knownTypes.Add(typeof(Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage), 166);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage), 167);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage), 168);
            knownTypes.Add(typeof(Belsavel.Core.API.CollectMembershipMessage), 169);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage), 170);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage), 171);
            // global:: forces lookup from the root namespace. Without it, a type of the same name
            // inside Belsavel.Core.Protobuf or a parent namespace would be picked instead. The same
            // applies to the other global:: entries.
            knownTypes.Add(typeof(Belsavel.Core.ContentPackagesMessage), 172);
            knownTypes.Add(typeof(Belsavel.Currency.CostMessage), 173);
            knownTypes.Add(typeof(Belsavel.Crafting.CraftMessage), 174);
            knownTypes.Add(typeof(Belsavel.Crafting.CraftPartMessage), 175);
            knownTypes.Add(typeof(Belsavel.Crafting.CraftProductMessage), 176);
            // CriteriaAndMessage at 177 and CriteriaOrMessage at 178 precede CriterionMessage at
            // 179. After the shared 'Criteri', 'a' sorts before 'o', so the combinators come
            // first.
            knownTypes.Add(typeof(Belsavel.Core.CriteriaAndMessage), 177);
            knownTypes.Add(typeof(Belsavel.Core.CriteriaOrMessage), 178);
            knownTypes.Add(typeof(Belsavel.Core.CriterionMessage), 179);
            knownTypes.Add(typeof(Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage), 180);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.DailyBonusNoticeMessage), 181);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage), 182);
            knownTypes.Add(typeof(Belsavel.Core.API.DebugForceSDVUpdateMessage), 183);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage), 184);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.DecorationNodeMessage), 185);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage), 186);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.DecorationNodeTypeMessage), 187);
            knownTypes.Add(typeof(global::DetailsViewMessage), 188);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage), 189);
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage), 190);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage), 191);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.DisplayNoticeMessage), 192);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.DisplayNoticesMessage), 193);
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage), 194);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.DynamicItemNoticeMessage), 195);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage), 196);
            knownTypes.Add(typeof(Belsavel.Core.EditUsernameMessage), 197);
            knownTypes.Add(typeof(Belsavel.EndGameBundles.EndGameBundleInfoMessage), 198);
            knownTypes.Add(typeof(Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage), 199);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage), 200);
            knownTypes.Add(typeof(Belsavel.Items.EntityMessage), 201);
            knownTypes.Add(typeof(Belsavel.Core.API.ErrorMessage), 202);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage), 203);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage), 204);
            knownTypes.Add(typeof(Belsavel.CellBoard.ExpansionMessage), 205);
            knownTypes.Add(typeof(global::ExpirationViewMessage), 206);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage), 207);
            knownTypes.Add(typeof(Belsavel.Core.API.FacebookLoginMessage), 208);
            knownTypes.Add(typeof(Belsavel.Core.API.FacebookLogoutMessage), 209);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage), 210);
            knownTypes.Add(typeof(Belsavel.Core.API.FacebookUpdateGameFriendsMessage), 211);
            knownTypes.Add(typeof(Belsavel.Social.FacebookUserInfoMessage), 212);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.FBLoginNoticeMessage), 213);
            // FBXData at 214 and ProtoProcessedSkinnedFBXData at 345, both from
            // Belsavel.Core.Editor, carry no Message suffix. The table keys on the Type alone, so
            // a type's name has no effect on how it is looked up.
            knownTypes.Add(typeof(Belsavel.Core.Editor.FBXData), 214);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage), 215);
            knownTypes.Add(typeof(Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage), 216);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage), 217);
            knownTypes.Add(typeof(Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage), 218);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage), 219);
            knownTypes.Add(typeof(Belsavel.Social.ForeignUserInfoMessage), 220);
            // FPSSampleMessage at 221 follows ForeignUserInfoMessage at 220, another case of
            // ordering that ignores case. 'fo' precedes 'fp', whereas by character code 'P' would
            // come before 'o'.
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage), 221);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.GameContextMessage), 222);
            knownTypes.Add(typeof(Belsavel.Currency.GameCurrencyAmountGroupMessage), 223);
            knownTypes.Add(typeof(Belsavel.Currency.GameCurrencyAmountMessage), 224);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage), 225);
            knownTypes.Add(typeof(Belsavel.Currency.GameCurrencyExchangeRateMessage), 226);
            knownTypes.Add(typeof(Belsavel.Currency.GameCurrencyMessage), 227);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.GameSettingsMessage), 228);
            knownTypes.Add(typeof(Belsavel.Gate.GateMessage), 229);
            knownTypes.Add(typeof(Belsavel.Gate.GatePassOptionsMessage), 230);
            knownTypes.Add(typeof(Belsavel.Gate.GateProgressMessage), 231);
            knownTypes.Add(typeof(Belsavel.Core.API.GetGroupDataMessage), 232);
            knownTypes.Add(typeof(Belsavel.Core.API.GetLeaderboardMessage), 233);
            knownTypes.Add(typeof(Belsavel.Core.API.GetNewsMessage), 234);
            knownTypes.Add(typeof(Belsavel.Core.API.GetReplayEventLeaderboardMessage), 235);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.GiftMessage), 236);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage), 237);
            knownTypes.Add(typeof(Belsavel.Core.GlobalEventClientLevelBeatenCountMessage), 238);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage), 239);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage), 240);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage), 241);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage), 242);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage), 243);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage), 244);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage), 245);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message), 246);
            knownTypes.Add(typeof(Belsavel.Shop.GooglePlayTransactionMessage), 247);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage), 248);
            knownTypes.Add(typeof(Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage), 249);
            knownTypes.Add(typeof(Belsavel.CellBoard.GroundBlockMessage), 250);
            knownTypes.Add(typeof(Belsavel.CellBoard.GroundMessage), 251);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage), 252);
            knownTypes.Add(typeof(Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage), 253);
            knownTypes.Add(typeof(global::IllustrationViewMessage), 254);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage), 255);
            knownTypes.Add(typeof(IntArrayMessage), 256);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage), 257);
            knownTypes.Add(typeof(global::IntroViewMessage), 258);
            knownTypes.Add(typeof(Belsavel.Items.ItemGrantsAtThresholdMessage), 259);
            knownTypes.Add(typeof(Belsavel.Loot.ItemLootMessage), 260);
            knownTypes.Add(typeof(Belsavel.Items.ItemMessage), 261);
            knownTypes.Add(typeof(Belsavel.Items.ItemPartMessage), 262);
            knownTypes.Add(typeof(Belsavel.Items.ItemQuantityMessage), 263);
            knownTypes.Add(typeof(Belsavel.EntityComponentSystem.ItemRequirementComponentMessage), 264);
            knownTypes.Add(typeof(Belsavel.Core.ItemRequirementMessage), 265);
            knownTypes.Add(typeof(Belsavel.Items.ItemSummariesMessage), 266);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage), 267);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage), 268);
            // KingOfTheHillDethronementNoticeMessage at 269 comes from the DisplayNotice namespace
            // nested under KingOfTheHill. It still sits between the dethronement change event at
            // 268 and the Belsavel.Core.API poll type at 270, because the entries are ordered by
            // simple name.
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage), 269);
            knownTypes.Add(typeof(Belsavel.Core.API.KingOfTheHillDethronementPollMessage), 270);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage), 271);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage), 272);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage), 273);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage), 274);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage), 275);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage), 276);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage), 277);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage), 278);
            knownTypes.Add(typeof(Belsavel.Levels.LevelDataMessage), 279);
            knownTypes.Add(typeof(Belsavel.Levels.LevelProgressMessage), 280);
            knownTypes.Add(typeof(Belsavel.Puzzle.LevelResourceAmountMessage), 281);
            knownTypes.Add(typeof(Belsavel.Core.LevelScheduleMessage), 282);
            knownTypes.Add(typeof(Belsavel.Levels.LevelsLeaderboardFriendMessage), 283);
            knownTypes.Add(typeof(Belsavel.Levels.LevelsLeaderboardLevelMessage), 284);
            knownTypes.Add(typeof(Belsavel.Levels.LevelsLeaderboardMessage), 285);
            // LimitedTimeEventMessage and its progress and task types at 286 to 288 are in
            // Belsavel.LimitedTimeEvents. The Game variants AppLimitedTimeEventListMessage at 116
            // and AppLimitedTimeEventTaskMessage at 509 are in Belsavel.Game.LimitedTimeEvents.
            // The two namespaces share their last segment but hold different types.
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventMessage), 286);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage), 287);
            knownTypes.Add(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage), 288);
            knownTypes.Add(typeof(Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage), 289);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage), 290);
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage), 291);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage), 292);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage), 293);
            knownTypes.Add(typeof(Belsavel.Core.API.LoginMessage), 294);
            knownTypes.Add(typeof(Belsavel.Core.API.LoginResponseMessage), 295);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage), 296);
            knownTypes.Add(typeof(LongArrayMessage), 297);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.LootChangeEventMessage), 298);
            knownTypes.Add(typeof(Belsavel.Loot.LootDropItemRewardMessage), 299);
            knownTypes.Add(typeof(Belsavel.Loot.LootDropKeyRewardMessage), 300);
            knownTypes.Add(typeof(Belsavel.Loot.LootEntryMessage), 301);
            knownTypes.Add(typeof(Belsavel.Loot.LootPoolMessage), 302);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.MandatoryNoticeMessage), 303);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage), 304);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage), 305);
            knownTypes.Add(typeof(Belsavel.Membership.MembershipPackageMessage), 306);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage), 307);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage), 308);
            knownTypes.Add(typeof(Belsavel.MysteryBox.MysteryBoxDataMessage), 309);
            knownTypes.Add(typeof(Belsavel.MysteryBox.MysteryBoxUserDataMessage), 310);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.NewsMessage), 311);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage), 312);
            // The three Belsavel.Test types at 329 to 331 are listed out of alphabetical order with
            // their neighbors. Their indices are fixed all the same, so they must stay here even
            // though they break the sorting.
            knownTypes.Add(typeof(Belsavel.Core.GameContext.NotificationSettingsMessage), 313);
            knownTypes.Add(typeof(Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage), 314);
            knownTypes.Add(typeof(Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage), 315);
            knownTypes.Add(typeof(Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage), 316);
            knownTypes.Add(typeof(Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage), 317);
            knownTypes.Add(typeof(Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage), 318);
            knownTypes.Add(typeof(Belsavel.Core.API.OrderBoardUpdateTicketsMessage), 319);
            knownTypes.Add(typeof(Belsavel.OrderBoard.OrderDiscardComponentMessage), 320);
            knownTypes.Add(typeof(Belsavel.OrderBoard.OrderItemRewardsComponentMessage), 321);
            knownTypes.Add(typeof(Belsavel.OrderBoard.OrderMessage), 322);
            knownTypes.Add(typeof(Belsavel.Energy.OutOfEnergyPromotionMessage), 323);
            knownTypes.Add(typeof(Belsavel.Core.PackageMessage), 324);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.PassGateChangeEventMessage), 325);
            knownTypes.Add(typeof(Belsavel.Payouts.PayoutMessage), 326);
            knownTypes.Add(typeof(Belsavel.Payouts.PayoutPoolMessage), 327);
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage), 328);
            knownTypes.Add(typeof(Belsavel.Test.PerformanceTestMessage), 329);
            knownTypes.Add(typeof(Belsavel.Test.PerformanceTestResultsMessage), 330);
            knownTypes.Add(typeof(Belsavel.Test.ObjectLoggerResultsMessage), 331);
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage), 332);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage), 333);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage), 334);
            knownTypes.Add(typeof(Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage), 335);
            knownTypes.Add(typeof(Belsavel.Core.Initialization.PrefabPreloadInfoMessage), 336);
            knownTypes.Add(typeof(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage), 337);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdDialogItemMessage), 338);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdDialogMessage), 339);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdIconItemMessage), 340);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdIconMessage), 341);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdMenuItemMessage), 342);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdMenuMessage), 343);
            knownTypes.Add(typeof(Belsavel.Ads.PromotionAdsMessage), 344);
            knownTypes.Add(typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData), 345);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage), 346);
            knownTypes.Add(typeof(Belsavel.Puzzle.PuzzleItemRewardMessage), 347);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.PuzzleUserInfoMessage), 348);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage), 349);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.QuestMessage), 350);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.QuestProgressMessage), 351);
            knownTypes.Add(typeof(global::QuestRewardsMessage), 352);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage), 353);
            // QuestCriterionMessage at 354 comes after QuestTaskChangeEventMessage, not where 'Cr'
            // would sort. The position has no effect on the result: each entry carries its own
            // literal, so looking up this type yields 354 wherever the line stands.
            knownTypes.Add(typeof(Belsavel.Core.GameContext.QuestCriterionMessage), 354);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.QuestTaskMessage), 355);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage), 356);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.RateThisGameNoticeMessage), 357);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage), 358);
            knownTypes.Add(typeof(Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage), 359);
            knownTypes.Add(typeof(Belsavel.Core.API.RealTimeCredentialResponseMessage), 360);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.ReceivedRequestMessage), 361);
            knownTypes.Add(typeof(Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage), 362);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage), 363);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage), 364);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage), 365);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage), 366);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventMessage), 367);
            knownTypes.Add(typeof(Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage), 368);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage), 369);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage), 370);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage), 371);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage), 372);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventProgressMessage), 373);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.ReplayEventRewardsMessage), 374);
            // RequestMessage at 375 and ResponseMessage at 377 from Belsavel.Core.API are
            // separated by ResetUserMessage at 376. 'Req' sorts before 'Res', and 'Rese' before
            // 'Resp'.
            knownTypes.Add(typeof(Belsavel.Core.API.RequestMessage), 375);
            knownTypes.Add(typeof(Belsavel.Core.API.ResetUserMessage), 376);
            knownTypes.Add(typeof(Belsavel.Core.API.ResponseMessage), 377);
            knownTypes.Add(typeof(Belsavel.EntityComponentSystem.RewardComponentMessage), 378);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage), 379);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage), 380);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage), 381);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage), 382);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage), 383);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage), 384);
            knownTypes.Add(typeof(Belsavel.RewardGroupBundles.RewardGroupBundleMessage), 385);
            knownTypes.Add(typeof(Belsavel.Rewards.RewardGroupMessage), 386);
            knownTypes.Add(typeof(Belsavel.Items.RewardItemMessage), 387);
            knownTypes.Add(typeof(Belsavel.Rewards.RewardMessage), 388);
            knownTypes.Add(typeof(Belsavel.Rewards.RewardQuantityMessage), 389);
            knownTypes.Add(typeof(global::RewardViewMessage), 390);
            knownTypes.Add(typeof(Belsavel.Puzzle.SaveEditedLevelDataMessage), 391);
            knownTypes.Add(typeof(Belsavel.Puzzle.SaveWorldMessage), 392);
            knownTypes.Add(typeof(SelfDescribingProtobufMessage), 393);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SellCellChangeEventMessage), 394);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage), 395);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage), 396);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage), 397);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage), 398);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage), 399);
            knownTypes.Add(typeof(Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage), 400);
            knownTypes.Add(typeof(Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage), 401);
            knownTypes.Add(typeof(Belsavel.Core.API.SessionMessage), 402);
            knownTypes.Add(typeof(Belsavel.Core.API.SetDeviceTokenMessage), 403);
            knownTypes.Add(typeof(Belsavel.Core.AppConstants.SharedConstantsMessage), 404);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage), 405);
            knownTypes.Add(typeof(Belsavel.OrderBoard.SingleOrderItemRequirementMessage), 406);
            knownTypes.Add(typeof(Belsavel.OrderBoard.SingleOrderRewardMessage), 407);
            knownTypes.Add(typeof(Belsavel.OrderBoard.SingleOrderSlotMessage), 408);
            knownTypes.Add(typeof(Belsavel.OrderBoard.SingleOrderTicketMessage), 409);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage), 410);
            // The Belsavel.Core.SocialSignOn types from 411 to 420 form one stretch, because all
            // their simple names begin with 'Social'. Request and response pairs, such as
            // SocialSignOutAttemptRequestMessage at 415 and its response at 416, end up adjacent
            // under the same ordering.
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialLoginMessage), 411);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage), 412);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialSignInMessage), 413);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage), 414);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage), 415);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage), 416);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialSignOutMessage), 417);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage), 418);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), 419);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage), 420);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage), 421);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.SoundSettingsMessage), 422);
            knownTypes.Add(typeof(Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage), 423);
            knownTypes.Add(typeof(Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage), 424);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage), 425);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage), 426);
            knownTypes.Add(typeof(Belsavel.Items.StorageItemMessage), 427);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage), 428);
            knownTypes.Add(typeof(Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage), 429);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage), 430);
            // One product concept appears in three forms across three runs, all in Belsavel.Shop:
            // StoreProductTypeToMapMessage at 12, StoreProductMessage here at 431, and
            // StoreProductListMessage at 498. Each is its own key.
            knownTypes.Add(typeof(Belsavel.Shop.StoreProductMessage), 431);
            knownTypes.Add(typeof(Belsavel.Shop.StoreTransactionResponseMessage), 432);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage), 433);
            knownTypes.Add(typeof(StringArrayMessage), 434);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage), 435);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage), 436);
            knownTypes.Add(typeof(Belsavel.Puzzle.TileMessage), 437);
            knownTypes.Add(typeof(Belsavel.Puzzle.TileSlotMessage), 438);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.TrackerChangeEventMessage), 439);
            knownTypes.Add(typeof(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage), 440);
            // The Belsavel.Tutorials entries from 441 to 452 include change events such as
            // TutorialCompletedChangeEventMessage. These are declared in Belsavel.Tutorials itself
            // rather than a ChangeEvents namespace, and by simple name they are interleaved with
            // TutorialMessage and TutorialStepMessage.
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionCellInfoMessage), 441);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionCraftInfoMessage), 442);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionDialogInfoMessage), 443);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionGameObjectInfoMessage), 444);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionMessage), 445);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionPositionInfoMessage), 446);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialActionStateInfoMessage), 447);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialCompletedChangeEventMessage), 448);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialMessage), 449);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage), 450);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialSkippedChangeEventMessage), 451);
            knownTypes.Add(typeof(Belsavel.Tutorials.TutorialStepMessage), 452);
            knownTypes.Add(typeof(Belsavel.Levels.UnlockAllLevelsMessage), 453);
            knownTypes.Add(typeof(Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage), 454);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage), 455);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage), 456);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage), 457);
            knownTypes.Add(typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage), 458);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage), 459);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage), 460);
            knownTypes.Add(typeof(Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage), 461);
            // Indices 462 to 483 hold the User-prefixed single messages from many namespaces. For
            // example, UserInfoMessage at 472 from Belsavel.Core.GameContext sits next to
            // UserItemMessage at 473 from Belsavel.CellBoard, and Belsavel.Game.AppUserInfoMessage
            // at 515 is a separate type again.
            knownTypes.Add(typeof(Belsavel.OrderBoard.UserBufferedOrdersMessage), 462);
            knownTypes.Add(typeof(Belsavel.BundlePacks.UserBundlePackMessage), 463);
            knownTypes.Add(typeof(Belsavel.BundlePacks.UserBundlePackOfferCountMessage), 464);
            knownTypes.Add(typeof(Belsavel.CellBoard.UserCellCraftQueueMessage), 465);
            knownTypes.Add(typeof(Belsavel.CellBoard.UserCellCraftQueueStateMessage), 466);
            knownTypes.Add(typeof(Belsavel.DecorationNodes.UserDefinedNodeMessage), 467);
            knownTypes.Add(typeof(Belsavel.CellBoard.UserExpansionMessage), 468);
            knownTypes.Add(typeof(Belsavel.Currency.UserGameCurrencyCapMessage), 469);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage), 470);
            knownTypes.Add(typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage), 471);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.UserInfoMessage), 472);
            knownTypes.Add(typeof(Belsavel.CellBoard.UserItemMessage), 473);
            knownTypes.Add(typeof(Belsavel.Loot.UserLootTrackingMessage), 474);
            knownTypes.Add(typeof(Belsavel.Membership.UserMembershipMessage), 475);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.UserProgressMessage), 476);
            knownTypes.Add(typeof(Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage), 477);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage), 478);
            knownTypes.Add(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage), 479);
            knownTypes.Add(typeof(Belsavel.Items.UserScheduledItemGrantPerThresholdMessage), 480);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.UserSettingsMessage), 481);
            knownTypes.Add(typeof(Belsavel.Tutorials.UserTutorialProgressMessage), 482);
            // From here to index 576 come the single Belsavel.Game messages, sorted by simple name
            // across Game and its sub-namespaces, such as Game.Gate and Game.ChangeEvents.
            knownTypes.Add(typeof(Belsavel.WorldEvent.UserWorldEventMessage), 483);
            knownTypes.Add(typeof(Belsavel.DisplayNotice.ValuePackNoticeMessage), 484);
            knownTypes.Add(typeof(Vector3Message), 485);
            knownTypes.Add(typeof(Belsavel.CellBoard.WallDecorationMessage), 486);
            knownTypes.Add(typeof(Belsavel.CellBoard.WallFeatureMessage), 487);
            knownTypes.Add(typeof(Belsavel.CellBoard.WallMessage), 488);
            knownTypes.Add(typeof(Belsavel.WorldEvent.WorldEventItemRewardMessage), 489);
            knownTypes.Add(typeof(Belsavel.WorldEvent.WorldEventMessage), 490);
            // Index 491 opens a second run of list types through 498, from
            // CachedTransactionListMessage to StoreProductListMessage. It is ordered by simple
            // name within itself, independently of the earlier list run at 63 to 101.
            knownTypes.Add(typeof(Belsavel.Shop.CachedTransactionListMessage), 491);
            knownTypes.Add(typeof(Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage), 492);
            knownTypes.Add(typeof(Belsavel.Core.API.GetInstalledBinaryListMessage), 493);
            knownTypes.Add(typeof(Belsavel.Core.GameContext.InstalledBinaryListMessage), 494);
            knownTypes.Add(typeof(Belsavel.Puzzle.LevelResourceAmountListMessage), 495);
            knownTypes.Add(typeof(Belsavel.OrderBoard.OrderSlotListMessage), 496);
            knownTypes.Add(typeof(Belsavel.OrderBoard.OrderTicketListMessage), 497);
            knownTypes.Add(typeof(Belsavel.Shop.StoreProductListMessage), 498);
            knownTypes.Add(typeof(Belsavel.Game.AnimationsMessage), 499);
            // AppBuyItemChangeEventMessage at 500 and AppUseItemChangeEventMessage at 514 come
            // from Belsavel.Game.ChangeEvents, yet they are ranked among the App-prefixed Game
            // types. AppBuyItem lands between AnimationsMessage and AppConstantsMessage by simple
            // name.
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage), 500);
            knownTypes.Add(typeof(Belsavel.Game.AppConstantsMessage), 501);
            knownTypes.Add(typeof(Belsavel.Game.AppEntranceTileQueuesMessage), 502);
            knownTypes.Add(typeof(Belsavel.Game.Gate.AppGateMessage), 503);
            knownTypes.Add(typeof(Belsavel.Game.AppItemMessage), 504);
            // AppLevelDataEndGameBundleCriteriaMessage at 505, AppLevelDataMessage at 506 and
            // AppLevelMessage at 507 show how the order is decided. At the first differing letter,
            // 'E' comes before 'M' for the first pair and 'D' before 'M' for the second.
            knownTypes.Add(typeof(Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage), 505);
            knownTypes.Add(typeof(Belsavel.Game.AppLevelDataMessage), 506);
            knownTypes.Add(typeof(Belsavel.Game.AppLevelMessage), 507);
            knownTypes.Add(typeof(Belsavel.Game.AppLevelProgressMessage), 508);
            knownTypes.Add(typeof(Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage), 509);
            knownTypes.Add(typeof(Belsavel.Game.AppSocialUserProfileMessage), 510);
            knownTypes.Add(typeof(Belsavel.Game.AppTileDescriptorMessage), 511);
            knownTypes.Add(typeof(Belsavel.Game.AppTileMessage), 512);
            knownTypes.Add(typeof(Belsavel.Game.AppTileSlotMessage), 513);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage), 514);
            knownTypes.Add(typeof(Belsavel.Game.AppUserInfoMessage), 515);
            knownTypes.Add(typeof(Belsavel.Game.ChainLockMessage), 516);
            knownTypes.Add(typeof(Belsavel.Game.ConveyorBeltMessage), 517);
            knownTypes.Add(typeof(Belsavel.Game.ConveyorBeltSectionMessage), 518);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage), 519);
            knownTypes.Add(typeof(Belsavel.Game.EditorLevelMessage), 520);
            knownTypes.Add(typeof(Belsavel.Game.FacebookDialogConstantsMessage), 521);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage), 522);
            knownTypes.Add(typeof(Belsavel.Game.GlassDescriptorMessage), 523);
            // The two notice types at 524 and 525 sit under
            // Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice. They are not in
            // Belsavel.LimitedTimeEvents.GlobalEvents, which is used at 73 to 75 and 239 to 246.
            // Sharing inner segments does not make these the same namespace.
            knownTypes.Add(typeof(Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage), 524);
            knownTypes.Add(typeof(Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage), 525);
            knownTypes.Add(typeof(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage), 526);
            knownTypes.Add(typeof(Belsavel.Game.LevelGoalMessage), 527);
            knownTypes.Add(typeof(Belsavel.Game.LocalNotificationConstantsMessage), 528);
            knownTypes.Add(typeof(Belsavel.Game.LocalNotificationMessage), 529);
            // MetaBabyMessage at 530 comes before MetaBabyPropertiesMessage at 531 and
            // MetaBabyWorldMapInfoMessage at 532, because after 'MetaBaby', 'M' precedes both 'P'
            // and 'W'.
            knownTypes.Add(typeof(Belsavel.Game.MetaBabyMessage), 530);
            knownTypes.Add(typeof(Belsavel.Game.MetaBabyPropertiesMessage), 531);
            knownTypes.Add(typeof(Belsavel.Game.MetaBabyWorldMapInfoMessage), 532);
            knownTypes.Add(typeof(Belsavel.Game.MetaNarrativeLevelMessage), 533);
            knownTypes.Add(typeof(Belsavel.Game.MetaNarrativeMessage), 534);
            knownTypes.Add(typeof(Belsavel.Game.MetaWorldMessage), 535);
            knownTypes.Add(typeof(Belsavel.Game.RecipeAmountMessage), 536);
            knownTypes.Add(typeof(Belsavel.Game.SocialPlatformMessage), 537);
            knownTypes.Add(typeof(Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage), 538);
            knownTypes.Add(typeof(Belsavel.Game.SplitterAttributeMessage), 539);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage), 540);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage), 541);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage), 542);
            knownTypes.Add(typeof(Belsavel.Game.ThirdPartyConstantsMessage), 543);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage), 544);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage), 545);
            // Belsavel.Game.TutorialActionMessage, TutorialMessage at 571 and TutorialStepMessage at
            // 572 are different types from the Belsavel.Tutorials types of the same simple names at
            // 445, 449 and 452. The full namespace is what keeps each pair apart as dictionary
            // keys.
            knownTypes.Add(typeof(Belsavel.Game.ThirdPartyUserDataMessage), 546);
            knownTypes.Add(typeof(Belsavel.Game.TileAttributeMessage), 547);
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertyAlarmMessage), 548);
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertyBreakableMessage), 549);
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertyColoredMessage), 550);
            // TilePrimaryPropertyMessage at 551 falls between the Colored and Morph variants.
            // After 'TilePrimaryProperty', 'Me' sorts after 'Co' and before 'Mo'.
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertyMessage), 551);
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertyMorphMessage), 552);
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertySpecialMessage), 553);
            knownTypes.Add(typeof(Belsavel.Game.TilePrimaryPropertyVortexMessage), 554);
            // TileSlotPropertiesMessage at 555 precedes TileSlotPropertyChainMessage at 556,
            // because the two names first differ at 'i' against 'y'.
            knownTypes.Add(typeof(Belsavel.Game.TileSlotPropertiesMessage), 555);
            knownTypes.Add(typeof(Belsavel.Game.TileSlotPropertyChainMessage), 556);
            knownTypes.Add(typeof(Belsavel.Game.TileSlotPropertyHoneyMessage), 557);
            knownTypes.Add(typeof(Belsavel.Game.TileSlotPropertyPlateMessage), 558);
            knownTypes.Add(typeof(Belsavel.Game.TileSlotPropertyTrappedMessage), 559);
            knownTypes.Add(typeof(Belsavel.Game.TileSlotPropertyWallMessage), 560);
            knownTypes.Add(typeof(Belsavel.Game.TileToPrefabMapMessage), 561);
            knownTypes.Add(typeof(Belsavel.Game.TutorialActionMessage), 562);
            knownTypes.Add(typeof(Belsavel.Game.TutorialActionSwapMessage), 563);
            knownTypes.Add(typeof(Belsavel.Game.TutorialActionUseBoostOnSlotMessage), 564);
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentArrowMessage), 565);
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentDialogMessage), 566);
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentHighlightSlotsOfTypeMessage), 567);
            // TutorialComponentsMessage at 568 sits between HighlightSlotsOfType and Spotlight.
            // After 'TutorialComponent', 'H' sorts before 's'. After 'TutorialComponents', 'M'
            // sorts before 'p'.
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentsMessage), 568);
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentSpotlightMessage), 569);
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentTooltipMessage), 570);
            knownTypes.Add(typeof(Belsavel.Game.TutorialMessage), 571);
            knownTypes.Add(typeof(Belsavel.Game.TutorialStepMessage), 572);
            knownTypes.Add(typeof(Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage), 573);
            knownTypes.Add(typeof(Belsavel.Game.UserBabyMessage), 574);
            knownTypes.Add(typeof(Belsavel.Game.WorldMapVignetteMessage), 575);
            knownTypes.Add(typeof(Belsavel.Game.WorldMapVignetteScriptMessage), 576);
            // Index 577 starts the final run through 591, whose names carry no Message suffix and
            // are not in alphabetical order. It opens with Belsavel.CellBoard.WallOrientation and
            // ends with Belsavel.Game.TutorialHighlightType.
            knownTypes.Add(typeof(Belsavel.CellBoard.WallOrientation), 577);
            // BuildEnvironment is nested in Belsavel.Core.Initialization.AppConfig, and AppConfig
            // has no entry of its own; AppConfigFieldsMessage at 124 is a different type. A nested
            // type can be keyed without registering its container.
            knownTypes.Add(typeof(Belsavel.Core.Initialization.AppConfig.BuildEnvironment), 578);
            // ErrorType is reached through its enclosing ErrorMessage, which is registered
            // separately at 202. The outer and inner types are distinct Type objects, so
            // registering one adds nothing for the other.
            knownTypes.Add(typeof(Belsavel.Core.API.ErrorMessage.ErrorType), 579);
            // ItemRewardType follows the same pattern: it is nested in
            // Belsavel.Items.RewardItemMessage, which has its own entry at 387. The typeof path
            // names the container to reach the inner type.
            knownTypes.Add(typeof(Belsavel.Items.RewardItemMessage.ItemRewardType), 580);
            // AssetQuality, Direction and Anchor at 581 to 583 all come from Belsavel.Core and are
            // grouped together here. They are not ordered by name.
            knownTypes.Add(typeof(Belsavel.Core.AssetQuality), 581);
            knownTypes.Add(typeof(Belsavel.Core.Direction), 582);
            knownTypes.Add(typeof(Belsavel.Core.Anchor), 583);
            // BonusType through TutorialHighlightType, at 584 to 591, all come from Belsavel.Game.
            // They close the table in the order written, not by name.
            knownTypes.Add(typeof(Belsavel.Game.BonusType), 584);
            knownTypes.Add(typeof(Belsavel.Game.ConveyorBeltType), 585);
            knownTypes.Add(typeof(Belsavel.Game.ConveyorBeltDirection), 586);
            knownTypes.Add(typeof(Belsavel.Game.LevelType), 587);
            knownTypes.Add(typeof(Belsavel.Game.LocalNotificationType), 588);
            knownTypes.Add(typeof(Belsavel.Game.TutorialContentType), 589);
            knownTypes.Add(typeof(Belsavel.Game.TutorialComponentType), 590);
            // TutorialHighlightType at 591 carries the highest number, making 592 entries. Any
            // further entry would exceed the initial capacity. Dictionary handles that by growing
            // its storage, so Add would still succeed.
            knownTypes.Add(typeof(Belsavel.Game.TutorialHighlightType), 591);
        }
    }
}
