using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class GarnoLor : TypeModel {
        /// <summary>
        /// Writes b to the protobuf stream c using the writer chosen by the type key a. The key
        /// must be the one assigned to b's exact runtime type in this model's table, because each
        /// case casts b straight to one type. For example, a key of 173 with b holding a
        /// CostMessage picks the CostMessage writer. A key that names a different type makes the
        /// cast throw InvalidCastException before anything is written for that case. A null b is
        /// passed on to the chosen writer with no check here.
        /// </summary>
        protected override void Serialize(int a, Object b, ProtoWriter c) {
            // The keys run without gaps from 0 to 591, so the switch can be compiled as a jump
            // table. Any key outside that range matches no case and falls through to the final
            // return, which writes nothing and raises no error. A caller with a stale or wrong key
            // therefore gets an empty payload rather than an exception.
            switch(a) {
                // Keys 0 through 16 are map and schedule wrapper messages whose names do not
                // follow the plain dictionary pattern used later. Their positions in this list are
                // what the key numbers mean, so inserting a type here would shift every key after
                // it.
                case 0:
                    Write((global::Belsavel.Core.GameContext.AppStringsMessage) b, c); return;
                case 1:
                    Write((global::Belsavel.CellBoard.CTAInfoMessage) b, c); return;
                // Keys 17 through 62 are the dictionary wrapper messages, ordered by name. Some of
                // them, such as IntToIntDictionaryMessage and StringToStringDictionaryMessage, are
                // in the global namespace, so the global:: prefix is what separates them from any
                // type of the same name under Belsavel.
                case 2:
                    Write((global::Belsavel.CurrencyShop.GrantsItemForIapMessage) b, c); return;
                case 3:
                    Write((global::Belsavel.Items.ItemGrantScheduleMessage) b, c); return;
                case 4:
                    Write((global::Belsavel.Items.ItemGrantSchedulesMessage) b, c); return;
                case 5:
                    Write((global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage) b, c); return;
                case 6:
                    Write((global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage) b, c); return;
                case 7:
                    Write((global::Belsavel.Core.Initialization.PrefabPreloadMapMessage) b, c); return;
                case 8:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage) b, c); return;
                case 9:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage) b, c); return;
                case 10:
                    Write((global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage) b, c); return;
                case 11:
                    Write((global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage) b, c); return;
                case 12:
                    Write((global::Belsavel.Shop.StoreProductTypeToMapMessage) b, c); return;
                case 13:
                    Write((global::Belsavel.Core.AppConstants.TrackingPreferenceMessage) b, c); return;
                case 14:
                    Write((global::Belsavel.DecorationNodes.UserDefinedNodesMessage) b, c); return;
                case 15:
                    Write((global::Belsavel.Items.UserScheduledItemGrantsMessage) b, c); return;
                case 16:
                    Write((global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage) b, c); return;
                case 17:
                    Write((global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage) b, c); return;
                case 18:
                    Write((global::Belsavel.Social.AppRequestInfoDictionaryMessage) b, c); return;
                case 19:
                    Write((global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage) b, c); return;
                case 20:
                    Write((global::Belsavel.BundlePacks.BundlePacksDictionaryMessage) b, c); return;
                case 21:
                    Write((global::Belsavel.Market.CategorySlotDictionaryMessage) b, c); return;
                case 22:
                    Write((global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage) b, c); return;
                case 23:
                    Write((global::Belsavel.Crafting.CraftDictionaryMessage) b, c); return;
                case 24:
                    Write((global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage) b, c); return;
                // Keys 63 through 101 are the list wrapper messages. Several pairs differ only by
                // namespace or by a List versus Dictionary suffix, such as QuestListMessage at 90
                // and QuestDictionaryMessage at 46. The key therefore has to come from the same
                // model that built this table, not from the type name.
                case 25:
                    Write((global::Belsavel.Items.EntityDictionaryMessage) b, c); return;
                case 26:
                    Write((global::Belsavel.CellBoard.ExpansionDictionaryMessage) b, c); return;
                case 27:
                    Write((global::Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage) b, c); return;
                case 28:
                    Write((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage) b, c); return;
                case 29:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage) b, c); return;
                case 30:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage) b, c); return;
                case 31:
                    Write((global::Belsavel.Currency.IntToCostMessageDictionaryMessage) b, c); return;
                case 32:
                    Write((global::Belsavel.Core.Protobuf.IntToDoubleDictionaryMessage) b, c); return;
                case 33:
                    Write((global::Belsavel.Core.Protobuf.IntToFloatDictionaryMessage) b, c); return;
                case 34:
                    Write((global::Belsavel.Core.Protobuf.IntToIntArrayDictionaryMessage) b, c); return;
                case 35:
                    Write((global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage) b, c); return;
                case 36:
                    Write((global::Belsavel.Core.Protobuf.IntToLongArrayDictionaryMessage) b, c); return;
                case 37:
                    Write((global::Belsavel.Core.Protobuf.IntToLongDictionaryMessage) b, c); return;
                case 38:
                    Write((global::Belsavel.Core.Protobuf.IntToStringArrayDictionaryMessage) b, c); return;
                case 39:
                    Write((global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage) b, c); return;
                case 40:
                    Write((global::Belsavel.Items.ItemDictionaryMessage) b, c); return;
                case 41:
                    Write((global::Belsavel.Loot.ItemLootDictionaryMessage) b, c); return;
                case 42:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage) b, c); return;
                case 43:
                    Write((global::Belsavel.Levels.LevelDataDictionaryMessage) b, c); return;
                // UserMembershipListMessage closes the list wrappers; key 102 starts the
                // Belsavel.Game block of level, baby, narrative and world containers.
                case 44:
                    Write((global::Belsavel.Levels.LevelProgressDictionaryMessage) b, c); return;
                case 45:
                    Write((global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage) b, c); return;
                case 46:
                    Write((global::Belsavel.Core.GameContext.QuestDictionaryMessage) b, c); return;
                case 47:
                    Write((global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage) b, c); return;
                case 48:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage) b, c); return;
                case 49:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage) b, c); return;
                // Keys 114 through 116 are the game-specific App wrappers for gate, item and
                // limited-time event lists, kept apart from the shared lists under 71, 76 and 81.
                case 50:
                    Write((global::Belsavel.UserStat.SharedUserStatDictionaryMessage) b, c); return;
                case 51:
                    Write((global::Belsavel.Core.Protobuf.StringToBoolDictionaryMessage) b, c); return;
                // From key 117 the single messages begin, sorted by type name across all
                // namespaces rather than grouped by feature. Because of that, neighbouring keys
                // often belong to unrelated areas, such as Social, Core and Shop.
                case 52:
                    Write((global::Belsavel.Core.Protobuf.StringToFloatDictionaryMessage) b, c); return;
                case 53:
                    Write((global::Belsavel.Core.Protobuf.StringToIntDictionaryMessage) b, c); return;
                case 54:
                    Write((global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage) b, c); return;
                case 55:
                    Write((global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage) b, c); return;
                case 56:
                    Write((global::Belsavel.CellBoard.UserExpansionDictionaryMessage) b, c); return;
                case 57:
                    Write((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage) b, c); return;
                case 58:
                    Write((global::Belsavel.CellBoard.UserItemDictionaryMessage) b, c); return;
                case 59:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage) b, c); return;
                case 60:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage) b, c); return;
                case 61:
                    Write((global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage) b, c); return;
                case 62:
                    Write((global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage) b, c); return;
                case 63:
                    Write((global::Belsavel.Items.BoostSalePackageListMessage) b, c); return;
                case 64:
                    Write((global::Belsavel.Items.CellBoardItemListMessage) b, c); return;
                case 65:
                    Write((global::Belsavel.CellBoard.CellCraftQueueListMessage) b, c); return;
                case 66:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeListMessage) b, c); return;
                case 67:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage) b, c); return;
                case 68:
                    Write((global::Belsavel.UI.DisplayInfoHelpListMessage) b, c); return;
                case 69:
                    Write((global::Belsavel.Currency.GameCurrencyExchangeRateListMessage) b, c); return;
                case 70:
                    Write((global::Belsavel.Currency.GameCurrencyListMessage) b, c); return;
                case 71:
                    Write((global::Belsavel.Gate.GateListMessage) b, c); return;
                case 72:
                    Write((global::Belsavel.Gate.GateProgressListMessage) b, c); return;
                case 73:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage) b, c); return;
                // ChangeEventMessage at 161 and ChangeEventMessageList at 162 are distinct types
                // with separate writers. Passing a list under the single-message key makes the
                // cast fail.
                case 74:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage) b, c); return;
                case 75:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage) b, c); return;
                case 76:
                    Write((global::Belsavel.Items.ItemListMessage) b, c); return;
                case 77:
                    Write((global::Belsavel.Items.ItemQuantityListMessage) b, c); return;
                case 78:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage) b, c); return;
                case 79:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage) b, c); return;
                case 80:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage) b, c); return;
                case 81:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage) b, c); return;
                case 82:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage) b, c); return;
                case 83:
                    Write((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage) b, c); return;
                case 84:
                    Write((global::Belsavel.Loot.LootDropListMessage) b, c); return;
                case 85:
                    Write((global::Belsavel.Loot.LootEntryListMessage) b, c); return;
                case 86:
                    Write((global::Belsavel.Loot.LootPoolListMessage) b, c); return;
                case 87:
                    // DetailsViewMessage, like several view and array messages later, lives in the
                    // global namespace, so its type is written with only the global:: prefix.
                    Write((global::Belsavel.Membership.MembershipPackageListMessage) b, c); return;
                case 88:
                    Write((global::Belsavel.Payouts.PayoutPoolListMessage) b, c); return;
                case 89:
                    Write((global::Belsavel.Puzzle.PuzzleItemRewardListMessage) b, c); return;
                case 90:
                    Write((global::Belsavel.Core.GameContext.QuestListMessage) b, c); return;
                case 91:
                    Write((global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage) b, c); return;
                case 92:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage) b, c); return;
                case 93:
                    Write((global::Belsavel.ReplayEvent.ReplayEventListMessage) b, c); return;
                case 94:
                    // ErrorMessage at 202 is a message, while its nested ErrorType at 579 is an
                    // enum. They need different keys even though one is declared inside the other.
                    Write((global::Belsavel.ReplayEvent.ReplayEventProgressListMessage) b, c); return;
                case 95:
                    Write((global::Belsavel.RewardGroupBundles.RewardGroupBundleListMessage) b, c); return;
                case 96:
                    Write((global::Belsavel.Tutorials.TutorialListMessage) b, c); return;
                case 97:
                    Write((global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage) b, c); return;
                case 98:
                    Write((global::Belsavel.Currency.UserGameCurrencyCapListMessage) b, c); return;
                case 99:
                    Write((global::Belsavel.Currency.UserGameCurrencyListMessage) b, c); return;
                case 100:
                    // FBXData at 214 and ProtoProcessedSkinnedFBXData at 345 come from the
                    // Core.Editor namespace. They are still part of this model, so their keys
                    // count toward the shared numbering.
                    Write((global::Belsavel.Loot.UserLootTrackingListMessage) b, c); return;
                case 101:
                    Write((global::Belsavel.Membership.UserMembershipListMessage) b, c); return;
                case 102:
                    Write((global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage) b, c); return;
                case 103:
                    Write((global::Belsavel.Game.AppLevelDataEndGameBundlesMessage) b, c); return;
                case 104:
                    Write((global::Belsavel.Game.BabiesMessage) b, c); return;
                case 105:
                    Write((global::Belsavel.Game.NarrativesMessage) b, c); return;
                case 106:
                    Write((global::Belsavel.Game.OwnedBabiesMessage) b, c); return;
                case 107:
                    Write((global::Belsavel.Game.UnlockedBabiesMessage) b, c); return;
                case 108:
                    Write((global::Belsavel.Game.WorldsMessage) b, c); return;
                case 109:
                    Write((global::Belsavel.Game.GlassDescriptorToIntDictionaryMessage) b, c); return;
                case 110:
                    Write((global::Belsavel.Game.RecipeAmountToIntDictionaryMessage) b, c); return;
                case 111:
                    Write((global::Belsavel.Game.TileAttributeDictionaryMessage) b, c); return;
                case 112:
                    Write((global::Belsavel.Game.TutorialDictionaryMessage) b, c); return;
                case 113:
                    Write((global::Belsavel.Game.WorldMapVignetteDictionaryMessage) b, c); return;
                case 114:
                    Write((global::Belsavel.Game.Gate.AppGateListMessage) b, c); return;
                case 115:
                    Write((global::Belsavel.Game.Items.AppItemListMessage) b, c); return;
                case 116:
                    Write((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventListMessage) b, c); return;
                case 117:
                    Write((global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage) b, c); return;
                case 118:
                    Write((global::Belsavel.Core.ChangeEvents.AddCellChangeEventMessage) b, c); return;
                case 119:
                    Write((global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage) b, c); return;
                case 120:
                    Write((global::Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage) b, c); return;
                case 121:
                    // IntArrayMessage, LongArrayMessage at 297 and StringArrayMessage at 434 are
                    // global array wrappers. They sit in this table by name order, not beside the
                    // dictionary wrappers that hold the same element types.
                    Write((global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage) b, c); return;
                case 122:
                    Write((global::Belsavel.Shop.AmazonMarketTransactionMessage) b, c); return;
                case 123:
                    Write((global::Belsavel.DisplayNotice.AnnouncementNoticeMessage) b, c); return;
                case 124:
                    Write((global::Belsavel.Core.Initialization.AppConfigFieldsMessage) b, c); return;
                case 125:
                    Write((global::Belsavel.Shop.AppleStoreTransactionMessage) b, c); return;
                case 126:
                    Write((global::Belsavel.Core.API.ApplyChangesMessage) b, c); return;
                case 127:
                    Write((global::Belsavel.Social.AppRequestHistoryMessage) b, c); return;
                case 128:
                    Write((global::Belsavel.Social.AppRequestInfoGroupMessage) b, c); return;
                case 129:
                    Write((global::Belsavel.Social.AppRequestInfoMessage) b, c); return;
                case 130:
                    Write((global::Belsavel.Social.AppRequestLimitMessage) b, c); return;
                case 131:
                    Write((global::Belsavel.Social.AppRequestUserInfoMessage) b, c); return;
                case 132:
                    Write((global::Belsavel.Core.AppVersionsMessage) b, c); return;
                case 133:
                    Write((global::Belsavel.Core.AssetLODDeviceTierCacheMessage) b, c); return;
                case 134:
                    Write((global::Belsavel.Core.AssetMetaInfoMessage) b, c); return;
                case 135:
                    Write((global::Belsavel.Loot.BaseLootDropMessage) b, c); return;
                case 136:
                    Write((global::Belsavel.Items.BoardItemSummariesMessage) b, c); return;
                case 137:
                    Write((global::Belsavel.Items.BoardItemSummaryMessage) b, c); return;
                case 138:
                    Write((global::Belsavel.CellBoard.BoardMessage) b, c); return;
                case 139:
                    Write((global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage) b, c); return;
                case 140:
                    Write((global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage) b, c); return;
                case 141:
                    Write((global::Belsavel.Items.BoostSalePackageMessage) b, c); return;
                case 142:
                    Write((global::Belsavel.BundlePacks.BundlePackContentMessage) b, c); return;
                case 143:
                    Write((global::Belsavel.BundlePacks.BundlePackCriteriaMessage) b, c); return;
                case 144:
                    Write((global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage) b, c); return;
                case 145:
                    Write((global::Belsavel.BundlePacks.BundlePackMessage) b, c); return;
                case 146:
                    Write((global::Belsavel.DisplayNotice.BundlePackNoticeMessage) b, c); return;
                case 147:
                    Write((global::Belsavel.BundlePacks.BundlePacksInfoMessage) b, c); return;
                case 148:
                    Write((global::Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage) b, c); return;
                case 149:
                    Write((global::Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage) b, c); return;
                case 150:
                    Write((global::Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage) b, c); return;
                case 151:
                    Write((global::Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage) b, c); return;
                case 152:
                    Write((global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage) b, c); return;
                case 153:
                    Write((global::Belsavel.Shop.CachedTransactionMessage) b, c); return;
                case 154:
                    Write((global::Belsavel.Core.API.CallResultMessage) b, c); return;
                case 155:
                    Write((global::Belsavel.Market.CategorySlotMessage) b, c); return;
                case 156:
                    Write((global::Belsavel.Market.CategorySubcategoryPairMessage) b, c); return;
                case 157:
                    Write((global::Belsavel.Items.CellBoardItemMessage) b, c); return;
                case 158:
                    Write((global::Belsavel.Core.ChangeEvents.CellChangeEventMessage) b, c); return;
                case 159:
                    Write((global::Belsavel.CellBoard.CellCraftQueueMessage) b, c); return;
                case 160:
                    Write((global::Belsavel.CellBoard.CellMessage) b, c); return;
                case 161:
                    Write((global::Belsavel.Core.ChangeEvents.ChangeEventMessage) b, c); return;
                case 162:
                    Write((global::Belsavel.Core.ChangeEvents.ChangeEventMessageList) b, c); return;
                case 163:
                    Write((global::Belsavel.CellBoard.CitizenMessage) b, c); return;
                case 164:
                    Write((global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage) b, c); return;
                case 165:
                    Write((global::Belsavel.CurrencyShop.CoinPackageMessage) b, c); return;
                case 166:
                    Write((global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage) b, c); return;
                case 167:
                    Write((global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage) b, c); return;
                case 168:
                    Write((global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage) b, c); return;
                case 169:
                    Write((global::Belsavel.Core.API.CollectMembershipMessage) b, c); return;
                case 170:
                    Write((global::Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage) b, c); return;
                case 171:
                    Write((global::Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage) b, c); return;
                case 172:
                    Write((global::Belsavel.Core.ContentPackagesMessage) b, c); return;
                case 173:
                    Write((global::Belsavel.Currency.CostMessage) b, c); return;
                case 174:
                    Write((global::Belsavel.Crafting.CraftMessage) b, c); return;
                case 175:
                    Write((global::Belsavel.Crafting.CraftPartMessage) b, c); return;
                case 176:
                    Write((global::Belsavel.Crafting.CraftProductMessage) b, c); return;
                case 177:
                    Write((global::Belsavel.Core.CriteriaAndMessage) b, c); return;
                case 178:
                    Write((global::Belsavel.Core.CriteriaOrMessage) b, c); return;
                case 179:
                    Write((global::Belsavel.Core.CriterionMessage) b, c); return;
                case 180:
                    Write((global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage) b, c); return;
                case 181:
                    Write((global::Belsavel.DisplayNotice.DailyBonusNoticeMessage) b, c); return;
                case 182:
                    Write((global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage) b, c); return;
                case 183:
                    Write((global::Belsavel.Core.API.DebugForceSDVUpdateMessage) b, c); return;
                case 184:
                    Write((global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage) b, c); return;
                case 185:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeMessage) b, c); return;
                case 186:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage) b, c); return;
                // RewardItemMessage at 387 is the message, and ItemRewardType at 580 is the enum
                // nested in it. Each has its own Write overload selected by the cast.
                case 187:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeTypeMessage) b, c); return;
                case 188:
                    Write((global::DetailsViewMessage) b, c); return;
                case 189:
                    Write((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage) b, c); return;
                // SelfDescribingProtobufMessage is written like any other entry here. The key
                // selects its writer exactly as it does for the concrete game messages.
                case 190:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage) b, c); return;
                case 191:
                    Write((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage) b, c); return;
                case 192:
                    Write((global::Belsavel.DisplayNotice.DisplayNoticeMessage) b, c); return;
                case 193:
                    Write((global::Belsavel.DisplayNotice.DisplayNoticesMessage) b, c); return;
                case 194:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage) b, c); return;
                case 195:
                    Write((global::Belsavel.DisplayNotice.DynamicItemNoticeMessage) b, c); return;
                case 196:
                    Write((global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage) b, c); return;
                case 197:
                    Write((global::Belsavel.Core.EditUsernameMessage) b, c); return;
                case 198:
                    Write((global::Belsavel.EndGameBundles.EndGameBundleInfoMessage) b, c); return;
                case 199:
                    Write((global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage) b, c); return;
                case 200:
                    Write((global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage) b, c); return;
                case 201:
                    Write((global::Belsavel.Items.EntityMessage) b, c); return;
                case 202:
                    Write((global::Belsavel.Core.API.ErrorMessage) b, c); return;
                case 203:
                    Write((global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage) b, c); return;
                case 204:
                    Write((global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage) b, c); return;
                case 205:
                    Write((global::Belsavel.CellBoard.ExpansionMessage) b, c); return;
                case 206:
                    Write((global::ExpirationViewMessage) b, c); return;
                case 207:
                    Write((global::Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage) b, c); return;
                case 208:
                    Write((global::Belsavel.Core.API.FacebookLoginMessage) b, c); return;
                case 209:
                    Write((global::Belsavel.Core.API.FacebookLogoutMessage) b, c); return;
                case 210:
                    Write((global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage) b, c); return;
                case 211:
                    Write((global::Belsavel.Core.API.FacebookUpdateGameFriendsMessage) b, c); return;
                case 212:
                    Write((global::Belsavel.Social.FacebookUserInfoMessage) b, c); return;
                case 213:
                    Write((global::Belsavel.DisplayNotice.FBLoginNoticeMessage) b, c); return;
                case 214:
                    Write((global::Belsavel.Core.Editor.FBXData) b, c); return;
                case 215:
                    Write((global::Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage) b, c); return;
                case 216:
                    Write((global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage) b, c); return;
                case 217:
                    Write((global::Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage) b, c); return;
                // Belsavel.Tutorials.TutorialMessage at 449 and Belsavel.Game.TutorialMessage at 571
                // share a simple name but are different types. Likewise TutorialStepMessage
                // appears at 452 and 572, and TutorialActionMessage at 445 and 562. Only the
                // namespace in the cast tells them apart, so a key from one must not be used for
                // the other.
                case 218:
                    Write((global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage) b, c); return;
                case 219:
                    Write((global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage) b, c); return;
                case 220:
                    Write((global::Belsavel.Social.ForeignUserInfoMessage) b, c); return;
                case 221:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage) b, c); return;
                case 222:
                    Write((global::Belsavel.Core.GameContext.GameContextMessage) b, c); return;
                case 223:
                    Write((global::Belsavel.Currency.GameCurrencyAmountGroupMessage) b, c); return;
                case 224:
                    Write((global::Belsavel.Currency.GameCurrencyAmountMessage) b, c); return;
                case 225:
                    Write((global::Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage) b, c); return;
                case 226:
                    Write((global::Belsavel.Currency.GameCurrencyExchangeRateMessage) b, c); return;
                case 227:
                    Write((global::Belsavel.Currency.GameCurrencyMessage) b, c); return;
                case 228:
                    Write((global::Belsavel.Core.GameContext.GameSettingsMessage) b, c); return;
                case 229:
                    Write((global::Belsavel.Gate.GateMessage) b, c); return;
                case 230:
                    Write((global::Belsavel.Gate.GatePassOptionsMessage) b, c); return;
                case 231:
                    Write((global::Belsavel.Gate.GateProgressMessage) b, c); return;
                case 232:
                    Write((global::Belsavel.Core.API.GetGroupDataMessage) b, c); return;
                case 233:
                    Write((global::Belsavel.Core.API.GetLeaderboardMessage) b, c); return;
                case 234:
                    Write((global::Belsavel.Core.API.GetNewsMessage) b, c); return;
                case 235:
                    Write((global::Belsavel.Core.API.GetReplayEventLeaderboardMessage) b, c); return;
                case 236:
                    Write((global::Belsavel.Core.GameContext.GiftMessage) b, c); return;
                case 237:
                    Write((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage) b, c); return;
                case 238:
                    Write((global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage) b, c); return;
                // Keys 491 through 498 are list wrappers that come after the main sorted block
                // instead of joining the earlier list range. New types appear to go at the end so
                // that existing keys keep their numbers, and this block follows that rule.
                case 239:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage) b, c); return;
                case 240:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage) b, c); return;
                case 241:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage) b, c); return;
                case 242:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage) b, c); return;
                // Keys 499 through 576 are the Belsavel.Game messages, sorted by name within this
                // block. They follow the shared types, so adding a shared type in the earlier
                // range would renumber all of these keys.
                case 243:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage) b, c); return;
                case 244:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage) b, c); return;
                case 245:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage) b, c); return;
                case 246:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message) b, c); return;
                case 247:
                    Write((global::Belsavel.Shop.GooglePlayTransactionMessage) b, c); return;
                case 248:
                    Write((global::Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage) b, c); return;
                case 249:
                    Write((global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage) b, c); return;
                case 250:
                    Write((global::Belsavel.CellBoard.GroundBlockMessage) b, c); return;
                case 251:
                    Write((global::Belsavel.CellBoard.GroundMessage) b, c); return;
                case 252:
                    Write((global::Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage) b, c); return;
                case 253:
                    Write((global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage) b, c); return;
                case 254:
                    Write((global::IllustrationViewMessage) b, c); return;
                case 255:
                    Write((global::Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage) b, c); return;
                case 256:
                    Write((global::Belsavel.Core.Protobuf.IntArrayMessage) b, c); return;
                case 257:
                    Write((global::Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage) b, c); return;
                case 258:
                    Write((global::IntroViewMessage) b, c); return;
                case 259:
                    Write((global::Belsavel.Items.ItemGrantsAtThresholdMessage) b, c); return;
                case 260:
                    Write((global::Belsavel.Loot.ItemLootMessage) b, c); return;
                case 261:
                    Write((global::Belsavel.Items.ItemMessage) b, c); return;
                case 262:
                    Write((global::Belsavel.Items.ItemPartMessage) b, c); return;
                case 263:
                    Write((global::Belsavel.Items.ItemQuantityMessage) b, c); return;
                case 264:
                    Write((global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage) b, c); return;
                case 265:
                    Write((global::Belsavel.Core.ItemRequirementMessage) b, c); return;
                case 266:
                    Write((global::Belsavel.Items.ItemSummariesMessage) b, c); return;
                // Keys 547 through 560 cover tile attributes, primary tile properties and tile
                // slot properties. Each property variant is its own message type with its own key,
                // not a field of one shared type.
                case 267:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage) b, c); return;
                case 268:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage) b, c); return;
                case 269:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage) b, c); return;
                case 270:
                    Write((global::Belsavel.Core.API.KingOfTheHillDethronementPollMessage) b, c); return;
                case 271:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage) b, c); return;
                case 272:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage) b, c); return;
                case 273:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage) b, c); return;
                case 274:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage) b, c); return;
                case 275:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage) b, c); return;
                case 276:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage) b, c); return;
                case 277:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage) b, c); return;
                case 278:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage) b, c); return;
                case 279:
                    Write((global::Belsavel.Levels.LevelDataMessage) b, c); return;
                case 280:
                    Write((global::Belsavel.Levels.LevelProgressMessage) b, c); return;
                case 281:
                    Write((global::Belsavel.Puzzle.LevelResourceAmountMessage) b, c); return;
                // Keys 577 through 591 are enums rather than messages. Unboxing the object to the
                // enum type needs the boxed value to be that exact enum, so a boxed int or a
                // different enum throws InvalidCastException.
                case 282:
                    Write((global::Belsavel.Core.LevelScheduleMessage) b, c); return;
                // ErrorType is nested in ErrorMessage, so the cast uses the containing type's
                // name, ErrorMessage.ErrorType.
                case 283:
                    // ItemRewardType is nested in RewardItemMessage, so it is written through the
                    // qualified name RewardItemMessage.ItemRewardType.
                    Write((global::Belsavel.Levels.LevelsLeaderboardFriendMessage) b, c); return;
                case 284:
                    Write((global::Belsavel.Levels.LevelsLeaderboardLevelMessage) b, c); return;
                case 285:
                    // Keys 584 through 591 are the Belsavel.Game enums. They follow the shared enums
                    // at 577 through 583 in the same way the Game messages follow the shared
                    // messages.
                    Write((global::Belsavel.Levels.LevelsLeaderboardMessage) b, c); return;
                case 286:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage) b, c); return;
                case 287:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage) b, c); return;
                case 288:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage) b, c); return;
                case 289:
                    Write((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage) b, c); return;
                case 290:
                    Write((global::Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage) b, c); return;
                case 291:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage) b, c); return;
                case 292:
                    Write((global::Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage) b, c); return;
                case 293:
                    Write((global::Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage) b, c); return;
                case 294:
                    Write((global::Belsavel.Core.API.LoginMessage) b, c); return;
                case 295:
                    Write((global::Belsavel.Core.API.LoginResponseMessage) b, c); return;
                case 296:
                    Write((global::Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage) b, c); return;
                case 297:
                    Write((global::Belsavel.Core.Protobuf.LongArrayMessage) b, c); return;
                case 298:
                    Write((global::Belsavel.Core.ChangeEvents.LootChangeEventMessage) b, c); return;
                case 299:
                    Write((global::Belsavel.Loot.LootDropItemRewardMessage) b, c); return;
                case 300:
                    Write((global::Belsavel.Loot.LootDropKeyRewardMessage) b, c); return;
                case 301:
                    Write((global::Belsavel.Loot.LootEntryMessage) b, c); return;
                case 302:
                    Write((global::Belsavel.Loot.LootPoolMessage) b, c); return;
                case 303:
                    Write((global::Belsavel.DisplayNotice.MandatoryNoticeMessage) b, c); return;
                case 304:
                    Write((global::Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage) b, c); return;
                case 305:
                    Write((global::Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage) b, c); return;
                case 306:
                    Write((global::Belsavel.Membership.MembershipPackageMessage) b, c); return;
                case 307:
                    Write((global::Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage) b, c); return;
                case 308:
                    Write((global::Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage) b, c); return;
                case 309:
                    Write((global::Belsavel.MysteryBox.MysteryBoxDataMessage) b, c); return;
                case 310:
                    Write((global::Belsavel.MysteryBox.MysteryBoxUserDataMessage) b, c); return;
                case 311:
                    Write((global::Belsavel.Core.GameContext.NewsMessage) b, c); return;
                case 312:
                    Write((global::Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage) b, c); return;
                case 313:
                    Write((global::Belsavel.Core.GameContext.NotificationSettingsMessage) b, c); return;
                case 314:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage) b, c); return;
                case 315:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage) b, c); return;
                case 316:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage) b, c); return;
                case 317:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage) b, c); return;
                case 318:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage) b, c); return;
                case 319:
                    Write((global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage) b, c); return;
                case 320:
                    Write((global::Belsavel.OrderBoard.OrderDiscardComponentMessage) b, c); return;
                case 321:
                    Write((global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage) b, c); return;
                case 322:
                    Write((global::Belsavel.OrderBoard.OrderMessage) b, c); return;
                case 323:
                    Write((global::Belsavel.Energy.OutOfEnergyPromotionMessage) b, c); return;
                case 324:
                    Write((global::Belsavel.Core.PackageMessage) b, c); return;
                case 325:
                    Write((global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage) b, c); return;
                case 326:
                    Write((global::Belsavel.Payouts.PayoutMessage) b, c); return;
                case 327:
                    Write((global::Belsavel.Payouts.PayoutPoolMessage) b, c); return;
                case 328:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage) b, c); return;
                case 329:
                    Write((global::Belsavel.Test.PerformanceTestMessage) b, c); return;
                case 330:
                    Write((global::Belsavel.Test.PerformanceTestResultsMessage) b, c); return;
                case 331:
                    Write((global::Belsavel.Test.ObjectLoggerResultsMessage) b, c); return;
                case 332:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage) b, c); return;
                case 333:
                    Write((global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage) b, c); return;
                case 334:
                    Write((global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage) b, c); return;
                case 335:
                    Write((global::Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage) b, c); return;
                case 336:
                    Write((global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage) b, c); return;
                case 337:
                    Write((global::Belsavel.Core.Initialization.PreloadedPrefabEntryMessage) b, c); return;
                case 338:
                    Write((global::Belsavel.Ads.PromotionAdDialogItemMessage) b, c); return;
                case 339:
                    Write((global::Belsavel.Ads.PromotionAdDialogMessage) b, c); return;
                case 340:
                    Write((global::Belsavel.Ads.PromotionAdIconItemMessage) b, c); return;
                case 341:
                    Write((global::Belsavel.Ads.PromotionAdIconMessage) b, c); return;
                case 342:
                    Write((global::Belsavel.Ads.PromotionAdMenuItemMessage) b, c); return;
                case 343:
                    Write((global::Belsavel.Ads.PromotionAdMenuMessage) b, c); return;
                case 344:
                    Write((global::Belsavel.Ads.PromotionAdsMessage) b, c); return;
                case 345:
                    Write((global::Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData) b, c); return;
                case 346:
                    Write((global::Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage) b, c); return;
                case 347:
                    Write((global::Belsavel.Puzzle.PuzzleItemRewardMessage) b, c); return;
                case 348:
                    Write((global::Belsavel.Core.GameContext.PuzzleUserInfoMessage) b, c); return;
                case 349:
                    Write((global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage) b, c); return;
                case 350:
                    Write((global::Belsavel.Core.GameContext.QuestMessage) b, c); return;
                case 351:
                    Write((global::Belsavel.Core.GameContext.QuestProgressMessage) b, c); return;
                case 352:
                    Write((global::QuestRewardsMessage) b, c); return;
                case 353:
                    Write((global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage) b, c); return;
                case 354:
                    Write((global::Belsavel.Core.GameContext.QuestCriterionMessage) b, c); return;
                case 355:
                    Write((global::Belsavel.Core.GameContext.QuestTaskMessage) b, c); return;
                case 356:
                    Write((global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage) b, c); return;
                case 357:
                    Write((global::Belsavel.DisplayNotice.RateThisGameNoticeMessage) b, c); return;
                case 358:
                    Write((global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage) b, c); return;
                case 359:
                    Write((global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage) b, c); return;
                case 360:
                    Write((global::Belsavel.Core.API.RealTimeCredentialResponseMessage) b, c); return;
                case 361:
                    Write((global::Belsavel.Core.GameContext.ReceivedRequestMessage) b, c); return;
                case 362:
                    Write((global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage) b, c); return;
                case 363:
                    Write((global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage) b, c); return;
                case 364:
                    Write((global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage) b, c); return;
                case 365:
                    Write((global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage) b, c); return;
                case 366:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage) b, c); return;
                case 367:
                    Write((global::Belsavel.ReplayEvent.ReplayEventMessage) b, c); return;
                case 368:
                    Write((global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage) b, c); return;
                case 369:
                    Write((global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage) b, c); return;
                case 370:
                    Write((global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage) b, c); return;
                case 371:
                    Write((global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage) b, c); return;
                case 372:
                    Write((global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage) b, c); return;
                case 373:
                    Write((global::Belsavel.ReplayEvent.ReplayEventProgressMessage) b, c); return;
                case 374:
                    Write((global::Belsavel.ReplayEvent.ReplayEventRewardsMessage) b, c); return;
                case 375:
                    Write((global::Belsavel.Core.API.RequestMessage) b, c); return;
                case 376:
                    Write((global::Belsavel.Core.API.ResetUserMessage) b, c); return;
                case 377:
                    Write((global::Belsavel.Core.API.ResponseMessage) b, c); return;
                case 378:
                    Write((global::Belsavel.EntityComponentSystem.RewardComponentMessage) b, c); return;
                case 379:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage) b, c); return;
                case 380:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage) b, c); return;
                case 381:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage) b, c); return;
                case 382:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage) b, c); return;
                case 383:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage) b, c); return;
                case 384:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage) b, c); return;
                case 385:
                    Write((global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage) b, c); return;
                case 386:
                    Write((global::Belsavel.Rewards.RewardGroupMessage) b, c); return;
                case 387:
                    Write((global::Belsavel.Items.RewardItemMessage) b, c); return;
                case 388:
                    Write((global::Belsavel.Rewards.RewardMessage) b, c); return;
                case 389:
                    Write((global::Belsavel.Rewards.RewardQuantityMessage) b, c); return;
                case 390:
                    Write((global::RewardViewMessage) b, c); return;
                case 391:
                    Write((global::Belsavel.Puzzle.SaveEditedLevelDataMessage) b, c); return;
                case 392:
                    Write((global::Belsavel.Puzzle.SaveWorldMessage) b, c); return;
                case 393:
                    Write((global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage) b, c); return;
                case 394:
                    Write((global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage) b, c); return;
                case 395:
                    Write((global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage) b, c); return;
                case 396:
                    Write((global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage) b, c); return;
                case 397:
                    Write((global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage) b, c); return;
                case 398:
                    Write((global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage) b, c); return;
                case 399:
                    Write((global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage) b, c); return;
                case 400:
                    Write((global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage) b, c); return;
                case 401:
                    Write((global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage) b, c); return;
                case 402:
                    Write((global::Belsavel.Core.API.SessionMessage) b, c); return;
                case 403:
                    Write((global::Belsavel.Core.API.SetDeviceTokenMessage) b, c); return;
                case 404:
                    Write((global::Belsavel.Core.AppConstants.SharedConstantsMessage) b, c); return;
                case 405:
                    Write((global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage) b, c); return;
                case 406:
                    Write((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage) b, c); return;
                case 407:
                    Write((global::Belsavel.OrderBoard.SingleOrderRewardMessage) b, c); return;
                case 408:
                    Write((global::Belsavel.OrderBoard.SingleOrderSlotMessage) b, c); return;
                case 409:
                    Write((global::Belsavel.OrderBoard.SingleOrderTicketMessage) b, c); return;
                case 410:
                    Write((global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage) b, c); return;
                case 411:
                    Write((global::Belsavel.Core.SocialSignOn.SocialLoginMessage) b, c); return;
                case 412:
                    Write((global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage) b, c); return;
                case 413:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignInMessage) b, c); return;
                case 414:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage) b, c); return;
                case 415:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage) b, c); return;
                case 416:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage) b, c); return;
                case 417:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutMessage) b, c); return;
                case 418:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage) b, c); return;
                case 419:
                    Write((global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage) b, c); return;
                case 420:
                    Write((global::Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage) b, c); return;
                case 421:
                    Write((global::Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage) b, c); return;
                case 422:
                    Write((global::Belsavel.Core.GameContext.SoundSettingsMessage) b, c); return;
                case 423:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage) b, c); return;
                case 424:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage) b, c); return;
                case 425:
                    Write((global::Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage) b, c); return;
                case 426:
                    Write((global::Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage) b, c); return;
                case 427:
                    Write((global::Belsavel.Items.StorageItemMessage) b, c); return;
                case 428:
                    Write((global::Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage) b, c); return;
                case 429:
                    Write((global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage) b, c); return;
                case 430:
                    Write((global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage) b, c); return;
                case 431:
                    Write((global::Belsavel.Shop.StoreProductMessage) b, c); return;
                case 432:
                    Write((global::Belsavel.Shop.StoreTransactionResponseMessage) b, c); return;
                case 433:
                    Write((global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage) b, c); return;
                case 434:
                    Write((global::Belsavel.Core.Protobuf.StringArrayMessage) b, c); return;
                case 435:
                    Write((global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage) b, c); return;
                case 436:
                    Write((global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage) b, c); return;
                case 437:
                    Write((global::Belsavel.Puzzle.TileMessage) b, c); return;
                case 438:
                    Write((global::Belsavel.Puzzle.TileSlotMessage) b, c); return;
                case 439:
                    Write((global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage) b, c); return;
                case 440:
                    Write((global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage) b, c); return;
                case 441:
                    Write((global::Belsavel.Tutorials.TutorialActionCellInfoMessage) b, c); return;
                case 442:
                    Write((global::Belsavel.Tutorials.TutorialActionCraftInfoMessage) b, c); return;
                case 443:
                    Write((global::Belsavel.Tutorials.TutorialActionDialogInfoMessage) b, c); return;
                case 444:
                    Write((global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage) b, c); return;
                case 445:
                    Write((global::Belsavel.Tutorials.TutorialActionMessage) b, c); return;
                case 446:
                    Write((global::Belsavel.Tutorials.TutorialActionPositionInfoMessage) b, c); return;
                case 447:
                    Write((global::Belsavel.Tutorials.TutorialActionStateInfoMessage) b, c); return;
                case 448:
                    Write((global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage) b, c); return;
                case 449:
                    Write((global::Belsavel.Tutorials.TutorialMessage) b, c); return;
                case 450:
                    Write((global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage) b, c); return;
                case 451:
                    Write((global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage) b, c); return;
                case 452:
                    Write((global::Belsavel.Tutorials.TutorialStepMessage) b, c); return;
                case 453:
                    Write((global::Belsavel.Levels.UnlockAllLevelsMessage) b, c); return;
                case 454:
                    Write((global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage) b, c); return;
                case 455:
                    Write((global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage) b, c); return;
                case 456:
                    Write((global::Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage) b, c); return;
                case 457:
                    Write((global::Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage) b, c); return;
                case 458:
                    Write((global::Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage) b, c); return;
                case 459:
                    Write((global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage) b, c); return;
                case 460:
                    Write((global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage) b, c); return;
                case 461:
                    Write((global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage) b, c); return;
                case 462:
                    Write((global::Belsavel.OrderBoard.UserBufferedOrdersMessage) b, c); return;
                case 463:
                    Write((global::Belsavel.BundlePacks.UserBundlePackMessage) b, c); return;
                case 464:
                    Write((global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage) b, c); return;
                case 465:
                    Write((global::Belsavel.CellBoard.UserCellCraftQueueMessage) b, c); return;
                case 466:
                    Write((global::Belsavel.CellBoard.UserCellCraftQueueStateMessage) b, c); return;
                case 467:
                    Write((global::Belsavel.DecorationNodes.UserDefinedNodeMessage) b, c); return;
                case 468:
                    Write((global::Belsavel.CellBoard.UserExpansionMessage) b, c); return;
                case 469:
                    Write((global::Belsavel.Currency.UserGameCurrencyCapMessage) b, c); return;
                case 470:
                    Write((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage) b, c); return;
                case 471:
                    Write((global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage) b, c); return;
                case 472:
                    Write((global::Belsavel.Core.GameContext.UserInfoMessage) b, c); return;
                case 473:
                    Write((global::Belsavel.CellBoard.UserItemMessage) b, c); return;
                case 474:
                    Write((global::Belsavel.Loot.UserLootTrackingMessage) b, c); return;
                case 475:
                    Write((global::Belsavel.Membership.UserMembershipMessage) b, c); return;
                case 476:
                    Write((global::Belsavel.Core.GameContext.UserProgressMessage) b, c); return;
                case 477:
                    Write((global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage) b, c); return;
                case 478:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage) b, c); return;
                case 479:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage) b, c); return;
                case 480:
                    Write((global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage) b, c); return;
                case 481:
                    Write((global::Belsavel.Core.GameContext.UserSettingsMessage) b, c); return;
                case 482:
                    Write((global::Belsavel.Tutorials.UserTutorialProgressMessage) b, c); return;
                case 483:
                    Write((global::Belsavel.WorldEvent.UserWorldEventMessage) b, c); return;
                case 484:
                    Write((global::Belsavel.DisplayNotice.ValuePackNoticeMessage) b, c); return;
                case 485:
                    Write((global::Belsavel.Core.Protobuf.Vector3Message) b, c); return;
                case 486:
                    Write((global::Belsavel.CellBoard.WallDecorationMessage) b, c); return;
                case 487:
                    Write((global::Belsavel.CellBoard.WallFeatureMessage) b, c); return;
                case 488:
                    Write((global::Belsavel.CellBoard.WallMessage) b, c); return;
                case 489:
                    Write((global::Belsavel.WorldEvent.WorldEventItemRewardMessage) b, c); return;
                case 490:
                    Write((global::Belsavel.WorldEvent.WorldEventMessage) b, c); return;
                case 491:
                    Write((global::Belsavel.Shop.CachedTransactionListMessage) b, c); return;
                case 492:
                    Write((global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage) b, c); return;
                case 493:
                    Write((global::Belsavel.Core.API.GetInstalledBinaryListMessage) b, c); return;
                case 494:
                    Write((global::Belsavel.Core.GameContext.InstalledBinaryListMessage) b, c); return;
                case 495:
                    Write((global::Belsavel.Puzzle.LevelResourceAmountListMessage) b, c); return;
                case 496:
                    Write((global::Belsavel.OrderBoard.OrderSlotListMessage) b, c); return;
                case 497:
                    Write((global::Belsavel.OrderBoard.OrderTicketListMessage) b, c); return;
                case 498:
                    Write((global::Belsavel.Shop.StoreProductListMessage) b, c); return;
                case 499:
                    Write((global::Belsavel.Game.AnimationsMessage) b, c); return;
                case 500:
                    Write((global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage) b, c); return;
                case 501:
                    Write((global::Belsavel.Game.AppConstantsMessage) b, c); return;
                case 502:
                    Write((global::Belsavel.Game.AppEntranceTileQueuesMessage) b, c); return;
                case 503:
                    Write((global::Belsavel.Game.Gate.AppGateMessage) b, c); return;
                case 504:
                    Write((global::Belsavel.Game.AppItemMessage) b, c); return;
                case 505:
                    Write((global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage) b, c); return;
                case 506:
                    Write((global::Belsavel.Game.AppLevelDataMessage) b, c); return;
                case 507:
                    Write((global::Belsavel.Game.AppLevelMessage) b, c); return;
                case 508:
                    Write((global::Belsavel.Game.AppLevelProgressMessage) b, c); return;
                case 509:
                    Write((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage) b, c); return;
                case 510:
                    Write((global::Belsavel.Game.AppSocialUserProfileMessage) b, c); return;
                case 511:
                    Write((global::Belsavel.Game.AppTileDescriptorMessage) b, c); return;
                case 512:
                    Write((global::Belsavel.Game.AppTileMessage) b, c); return;
                case 513:
                    Write((global::Belsavel.Game.AppTileSlotMessage) b, c); return;
                case 514:
                    Write((global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage) b, c); return;
                case 515:
                    Write((global::Belsavel.Game.AppUserInfoMessage) b, c); return;
                case 516:
                    Write((global::Belsavel.Game.ChainLockMessage) b, c); return;
                case 517:
                    Write((global::Belsavel.Game.ConveyorBeltMessage) b, c); return;
                case 518:
                    Write((global::Belsavel.Game.ConveyorBeltSectionMessage) b, c); return;
                case 519:
                    Write((global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage) b, c); return;
                case 520:
                    Write((global::Belsavel.Game.EditorLevelMessage) b, c); return;
                case 521:
                    Write((global::Belsavel.Game.FacebookDialogConstantsMessage) b, c); return;
                case 522:
                    Write((global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage) b, c); return;
                case 523:
                    Write((global::Belsavel.Game.GlassDescriptorMessage) b, c); return;
                case 524:
                    Write((global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage) b, c); return;
                case 525:
                    Write((global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage) b, c); return;
                case 526:
                    Write((global::Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage) b, c); return;
                case 527:
                    Write((global::Belsavel.Game.LevelGoalMessage) b, c); return;
                case 528:
                    Write((global::Belsavel.Game.LocalNotificationConstantsMessage) b, c); return;
                case 529:
                    Write((global::Belsavel.Game.LocalNotificationMessage) b, c); return;
                case 530:
                    Write((global::Belsavel.Game.MetaBabyMessage) b, c); return;
                case 531:
                    Write((global::Belsavel.Game.MetaBabyPropertiesMessage) b, c); return;
                case 532:
                    Write((global::Belsavel.Game.MetaBabyWorldMapInfoMessage) b, c); return;
                case 533:
                    Write((global::Belsavel.Game.MetaNarrativeLevelMessage) b, c); return;
                case 534:
                    Write((global::Belsavel.Game.MetaNarrativeMessage) b, c); return;
                case 535:
                    Write((global::Belsavel.Game.MetaWorldMessage) b, c); return;
                case 536:
                    Write((global::Belsavel.Game.RecipeAmountMessage) b, c); return;
                case 537:
                    Write((global::Belsavel.Game.SocialPlatformMessage) b, c); return;
                case 538:
                    Write((global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage) b, c); return;
                case 539:
                    Write((global::Belsavel.Game.SplitterAttributeMessage) b, c); return;
                case 540:
                    Write((global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage) b, c); return;
                case 541:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage) b, c); return;
                case 542:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage) b, c); return;
                case 543:
                    Write((global::Belsavel.Game.ThirdPartyConstantsMessage) b, c); return;
                case 544:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage) b, c); return;
                case 545:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage) b, c); return;
                case 546:
                    Write((global::Belsavel.Game.ThirdPartyUserDataMessage) b, c); return;
                case 547:
                    Write((global::Belsavel.Game.TileAttributeMessage) b, c); return;
                case 548:
                    Write((global::Belsavel.Game.TilePrimaryPropertyAlarmMessage) b, c); return;
                case 549:
                    Write((global::Belsavel.Game.TilePrimaryPropertyBreakableMessage) b, c); return;
                case 550:
                    Write((global::Belsavel.Game.TilePrimaryPropertyColoredMessage) b, c); return;
                case 551:
                    Write((global::Belsavel.Game.TilePrimaryPropertyMessage) b, c); return;
                case 552:
                    Write((global::Belsavel.Game.TilePrimaryPropertyMorphMessage) b, c); return;
                case 553:
                    Write((global::Belsavel.Game.TilePrimaryPropertySpecialMessage) b, c); return;
                case 554:
                    Write((global::Belsavel.Game.TilePrimaryPropertyVortexMessage) b, c); return;
                case 555:
                    Write((global::Belsavel.Game.TileSlotPropertiesMessage) b, c); return;
                case 556:
                    Write((global::Belsavel.Game.TileSlotPropertyChainMessage) b, c); return;
                case 557:
                    Write((global::Belsavel.Game.TileSlotPropertyHoneyMessage) b, c); return;
                case 558:
                    Write((global::Belsavel.Game.TileSlotPropertyPlateMessage) b, c); return;
                case 559:
                    Write((global::Belsavel.Game.TileSlotPropertyTrappedMessage) b, c); return;
                case 560:
                    Write((global::Belsavel.Game.TileSlotPropertyWallMessage) b, c); return;
                case 561:
                    Write((global::Belsavel.Game.TileToPrefabMapMessage) b, c); return;
                case 562:
                    Write((global::Belsavel.Game.TutorialActionMessage) b, c); return;
                case 563:
                    Write((global::Belsavel.Game.TutorialActionSwapMessage) b, c); return;
                case 564:
                    Write((global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage) b, c); return;
                case 565:
                    Write((global::Belsavel.Game.TutorialComponentArrowMessage) b, c); return;
                case 566:
                    Write((global::Belsavel.Game.TutorialComponentDialogMessage) b, c); return;
                case 567:
                    Write((global::Belsavel.Game.TutorialComponentHighlightSlotsOfTypeMessage) b, c); return;
                case 568:
                    Write((global::Belsavel.Game.TutorialComponentsMessage) b, c); return;
                case 569:
                    Write((global::Belsavel.Game.TutorialComponentSpotlightMessage) b, c); return;
                case 570:
                    Write((global::Belsavel.Game.TutorialComponentTooltipMessage) b, c); return;
                case 571:
                    Write((global::Belsavel.Game.TutorialMessage) b, c); return;
                case 572:
                    Write((global::Belsavel.Game.TutorialStepMessage) b, c); return;
                case 573:
                    Write((global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage) b, c); return;
                case 574:
                    Write((global::Belsavel.Game.UserBabyMessage) b, c); return;
                case 575:
                    Write((global::Belsavel.Game.WorldMapVignetteMessage) b, c); return;
                case 576:
                    Write((global::Belsavel.Game.WorldMapVignetteScriptMessage) b, c); return;
                case 577:
                    Write((global::Belsavel.CellBoard.WallOrientation) b, c); return;
                case 578:
                    Write((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment) b, c); return;
                case 579:
                    Write((global::Belsavel.Core.API.ErrorMessage.ErrorType) b, c); return;
                case 580:
                    Write((global::Belsavel.Items.RewardItemMessage.ItemRewardType) b, c); return;
                case 581:
                    Write((global::Belsavel.Core.AssetQuality) b, c); return;
                case 582:
                    Write((global::Belsavel.Core.Direction) b, c); return;
                case 583:
                    Write((global::Belsavel.Core.Anchor) b, c); return;
                case 584:
                    Write((global::Belsavel.Game.BonusType) b, c); return;
                case 585:
                    Write((global::Belsavel.Game.ConveyorBeltType) b, c); return;
                case 586:
                    Write((global::Belsavel.Game.ConveyorBeltDirection) b, c); return;
                case 587:
                    Write((global::Belsavel.Game.LevelType) b, c); return;
                case 588:
                    Write((global::Belsavel.Game.LocalNotificationType) b, c); return;
                case 589:
                    Write((global::Belsavel.Game.TutorialContentType) b, c); return;
                case 590:
                    Write((global::Belsavel.Game.TutorialComponentType) b, c); return;
                case 591:
                    Write((global::Belsavel.Game.TutorialHighlightType) b, c); return;
            }
            // This return is reached only when a matches no case, which means a is below 0 or
            // above 591. Nothing is written to c in that case, and the caller gets no signal that
            // the value was skipped.
            return;
        }
    }
}
