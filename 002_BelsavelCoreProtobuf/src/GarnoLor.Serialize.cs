/*
 * Turns an integer type key into a call to the strongly typed Write overload for one message or
 * enum type, as the serialize hook of a protobuf-net TypeModel subclass. The caller passes the
 * key, the object and the ProtoWriter together. This method keeps no state and reads no fields: it
 * picks a case, casts the object and hands both on. The keys run without gaps from 0 to 591, in
 * blocks: sorted small containers, dictionary wrappers, list wrappers, game containers, the main
 * run of single messages, game messages and a closing group of fifteen types. A key outside that
 * span writes nothing.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class GarnoLor : TypeModel {
        /// <summary>
        /// Writes value to the protobuf stream dest using the writer chosen by the type key. The key
        /// must be the one assigned to value's exact runtime type in this model's table, because each
        /// case casts value straight to one type. For example, a key of 173 with value holding a
        /// CostMessage picks the CostMessage writer. A key that names a different type makes the
        /// cast throw InvalidCastException before anything is written for that case. A null value is
        /// passed on to the chosen writer with no check here.
        /// </summary>
        protected override void Serialize(int key, Object value, ProtoWriter dest) {
            // Each case holds one cast, one Write call and a return, so no case can run into the
            // next and every matched key leads to exactly one write. The pairing of key to type
            // exists only as these integer labels. Any table elsewhere that hands out keys has to
            // agree with it number for number. If key 300 meant something other than
            // LootDropKeyRewardMessage there, the value would reach a cast to a type it may not
            // have.
            switch(key) {
                case 0:
                    // The explicit cast does two jobs. At run time it checks that value is an
                    // AppStringsMessage, or a type derived from it, and throws
                    // InvalidCastException if not. At compile time its target type decides which
                    // Write overload the call binds to. So the writer used for key 0 is fixed when
                    // this code is built, and nothing here looks up a writer from the object's
                    // runtime type.
                    Write((global::Belsavel.Core.GameContext.AppStringsMessage) value, dest); return;
                case 1:
                    // Keys 0 through 16 form one group sorted by simple type name, ignoring
                    // namespace. AppStringsMessage comes first, then CTAInfoMessage from
                    // Belsavel.CellBoard, then GrantsItemForIapMessage from Belsavel.CurrencyShop
                    // at key 2, up to UserScheduledItemGrantsPerScheduleMessage at 16. The
                    // namespaces in this group jump between Core.GameContext, CellBoard, Items,
                    // Levels, ReplayEvent and others, so a type's position says nothing about
                    // where it is declared.
                    Write((global::Belsavel.CellBoard.CTAInfoMessage) value, dest); return;
                // Keys 17 through 62 are the dictionary wrapper messages, ordered by name. Some of
                // them, such as IntToIntDictionaryMessage and StringToStringDictionaryMessage, are
                // in the global namespace, so the global:: prefix is what separates them from any
                // type of the same name under Belsavel.
                case 2:
                    // When the named type is a class, the cast also accepts any subclass of it. An
                    // instance of a class derived from GrantsItemForIapMessage that is sent with
                    // key 2 is therefore written by the GrantsItemForIapMessage overload. A value
                    // of an unrelated type fails the cast, and the exception leaves this method
                    // before any Write call for it is made.
                    Write((global::Belsavel.CurrencyShop.GrantsItemForIapMessage) value, dest); return;
                case 3:
                    // Keys 3 and 4 differ only by the plural s in ItemGrantScheduleMessage and
                    // ItemGrantSchedulesMessage, both in Belsavel.Items. They are two types with
                    // two overloads. A value of the key-3 type sent with key 4, or the reverse,
                    // reaches a cast to a type it does not have, unless one type derives from the
                    // other.
                    Write((global::Belsavel.Items.ItemGrantScheduleMessage) value, dest); return;
                case 4:
                    Write((global::Belsavel.Items.ItemGrantSchedulesMessage) value, dest); return;
                case 5:
                    // Keys 5 and 6 are LevelsLeaderboardFriendMapMessage and
                    // LevelsLeaderboardLevelMapMessage. Types with the same stem are separate
                    // cases much further down: LevelsLeaderboardFriendMessage at 283,
                    // LevelsLeaderboardLevelMessage at 284 and LevelsLeaderboardMessage at 285.
                    // Depending on which of these types a leaderboard value is, it takes one of
                    // several distinct keys, and the keys are not interchangeable.
                    Write((global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage) value, dest); return;
                case 6:
                    Write((global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage) value, dest); return;
                case 7:
                    Write((global::Belsavel.Core.Initialization.PrefabPreloadMapMessage) value, dest); return;
                case 8:
                    // Keys 8, 9 and 10 are the ReplayEvent types in this opening group. Other
                    // ReplayEvent-named types are spread across the table.
                    // ReplayEventRewardTierDictionaryMessage is at 47, four ReplayEvent lists are
                    // at 91 through 94, and single messages fall between 363 and 374, some of them
                    // from Core.ChangeEvents or Puzzle.DisplayNotice. The namespace alone never
                    // gives the key.
                    Write((global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage) value, dest); return;
                case 9:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage) value, dest); return;
                case 10:
                    Write((global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage) value, dest); return;
                case 11:
                    Write((global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage) value, dest); return;
                case 12:
                    Write((global::Belsavel.Shop.StoreProductTypeToMapMessage) value, dest); return;
                case 13:
                    // TrackingPreferenceMessage is key 13, and TrackingPreferenceDetailsMessage
                    // from the same Belsavel.Core.AppConstants namespace is key 440. A details
                    // value sent with 13 has to pass the TrackingPreferenceMessage cast, and does
                    // so only if its type derives from it.
                    Write((global::Belsavel.Core.AppConstants.TrackingPreferenceMessage) value, dest); return;
                case 14:
                    Write((global::Belsavel.DecorationNodes.UserDefinedNodesMessage) value, dest); return;
                case 15:
                    Write((global::Belsavel.Items.UserScheduledItemGrantsMessage) value, dest); return;
                case 16:
                    Write((global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage) value, dest); return;
                case 17:
                    // Every type from key 17 to 62 has a name ending in DictionaryMessage, sorted
                    // by simple name without regard to namespace. ActiveOrdersDictionaryMessage
                    // from Belsavel.OrderBoard comes first and
                    // UserTutorialProgressDictionaryMessage from Belsavel.Tutorials comes last.
                    // Each wrapper has its own case, and a type with the same stem has a different
                    // key: CraftDictionaryMessage is 23 while CraftMessage is 174.
                    Write((global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage) value, dest); return;
                case 18:
                    Write((global::Belsavel.Social.AppRequestInfoDictionaryMessage) value, dest); return;
                case 19:
                    // AssetMetaInfoDictionaryMessage is declared in Belsavel.Core.Protobuf, the
                    // namespace of this class. AssetMetaInfoMessage at 134 is in Belsavel.Core.
                    // Because each cast spells out the full path from global::, neither name
                    // depends on the namespace this code sits in.
                    Write((global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage) value, dest); return;
                case 20:
                    Write((global::Belsavel.BundlePacks.BundlePacksDictionaryMessage) value, dest); return;
                case 21:
                    Write((global::Belsavel.Market.CategorySlotDictionaryMessage) value, dest); return;
                case 22:
                    Write((global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage) value, dest); return;
                case 23:
                    Write((global::Belsavel.Crafting.CraftDictionaryMessage) value, dest); return;
                case 24:
                    Write((global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage) value, dest); return;
                case 25:
                    Write((global::Belsavel.Items.EntityDictionaryMessage) value, dest); return;
                case 26:
                    Write((global::Belsavel.CellBoard.ExpansionDictionaryMessage) value, dest); return;
                case 27:
                    Write((global::Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage) value, dest); return;
                case 28:
                    Write((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage) value, dest); return;
                case 29:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage) value, dest); return;
                case 30:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage) value, dest); return;
                case 31:
                    // IntToCostMessageDictionaryMessage is the only IntTo wrapper in
                    // Belsavel.Currency; the casts at 32 through 39 name Belsavel.Core.Protobuf.
                    // It still sorts among them by name, just ahead of
                    // IntToDoubleDictionaryMessage, because C comes before D.
                    Write((global::Belsavel.Currency.IntToCostMessageDictionaryMessage) value, dest); return;
                case 32:
                    Write((global::Belsavel.Core.Protobuf.IntToDoubleDictionaryMessage) value, dest); return;
                case 33:
                    Write((global::Belsavel.Core.Protobuf.IntToFloatDictionaryMessage) value, dest); return;
                case 34:
                    // Keys 34 and 35 show that the sort uses the whole name.
                    // IntToIntArrayDictionaryMessage comes before IntToIntDictionaryMessage
                    // because, after the shared IntToInt, the letter A precedes D. The same rule
                    // puts IntToLongArray at 36 before IntToLong at 37, and IntToStringArray at 38
                    // before IntToString at 39.
                    Write((global::Belsavel.Core.Protobuf.IntToIntArrayDictionaryMessage) value, dest); return;
                case 35:
                    Write((global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage) value, dest); return;
                case 36:
                    Write((global::Belsavel.Core.Protobuf.IntToLongArrayDictionaryMessage) value, dest); return;
                case 37:
                    Write((global::Belsavel.Core.Protobuf.IntToLongDictionaryMessage) value, dest); return;
                case 38:
                    Write((global::Belsavel.Core.Protobuf.IntToStringArrayDictionaryMessage) value, dest); return;
                case 39:
                    Write((global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage) value, dest); return;
                case 40:
                    Write((global::Belsavel.Items.ItemDictionaryMessage) value, dest); return;
                case 41:
                    Write((global::Belsavel.Loot.ItemLootDictionaryMessage) value, dest); return;
                case 42:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage) value, dest); return;
                case 43:
                    Write((global::Belsavel.Levels.LevelDataDictionaryMessage) value, dest); return;
                // UserMembershipListMessage closes the list wrappers; key 102 starts the
                // Belsavel.Game block of level, baby, narrative and world containers.
                case 44:
                    Write((global::Belsavel.Levels.LevelProgressDictionaryMessage) value, dest); return;
                case 45:
                    Write((global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage) value, dest); return;
                case 46:
                    Write((global::Belsavel.Core.GameContext.QuestDictionaryMessage) value, dest); return;
                case 47:
                    Write((global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage) value, dest); return;
                case 48:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage) value, dest); return;
                case 49:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage) value, dest); return;
                case 50:
                    Write((global::Belsavel.UserStat.SharedUserStatDictionaryMessage) value, dest); return;
                case 51:
                    // Keys 51 through 54 are the StringTo wrappers for bool, float, int and string
                    // values. The casts place all four in Belsavel.Core.Protobuf. Their order is
                    // alphabetical by the part of the name after StringTo.
                    Write((global::Belsavel.Core.Protobuf.StringToBoolDictionaryMessage) value, dest); return;
                case 52:
                    Write((global::Belsavel.Core.Protobuf.StringToFloatDictionaryMessage) value, dest); return;
                case 53:
                    Write((global::Belsavel.Core.Protobuf.StringToIntDictionaryMessage) value, dest); return;
                case 54:
                    Write((global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage) value, dest); return;
                case 55:
                    // Keys 55 through 62 all begin with User, so they gather at the end of the
                    // dictionary block. The names without User sit earlier.
                    // ActiveOrdersDictionaryMessage at 17 pairs with
                    // UserActiveOrdersPerBoardDictionaryMessage here, and
                    // ExpansionDictionaryMessage at 26 pairs with UserExpansionDictionaryMessage
                    // at 56. Each is its own case.
                    Write((global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage) value, dest); return;
                case 56:
                    Write((global::Belsavel.CellBoard.UserExpansionDictionaryMessage) value, dest); return;
                case 57:
                    Write((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage) value, dest); return;
                case 58:
                    Write((global::Belsavel.CellBoard.UserItemDictionaryMessage) value, dest); return;
                case 59:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage) value, dest); return;
                case 60:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage) value, dest); return;
                case 61:
                    Write((global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage) value, dest); return;
                case 62:
                    Write((global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage) value, dest); return;
                case 63:
                    // Key 63 opens a block of names ending in ListMessage that runs to 101, sorted
                    // like the dictionaries. More list types come after the main run, at 491
                    // through 498. Some list-like names end differently and sit in the main run
                    // under their own name, such as ChangeEventMessageList at 162.
                    Write((global::Belsavel.Items.BoostSalePackageListMessage) value, dest); return;
                case 64:
                    Write((global::Belsavel.Items.CellBoardItemListMessage) value, dest); return;
                case 65:
                    Write((global::Belsavel.CellBoard.CellCraftQueueListMessage) value, dest); return;
                case 66:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeListMessage) value, dest); return;
                case 67:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage) value, dest); return;
                case 68:
                    Write((global::Belsavel.UI.DisplayInfoHelpListMessage) value, dest); return;
                case 69:
                    // GameCurrencyExchangeRateListMessage precedes GameCurrencyListMessage
                    // because, after GameCurrency, the comparison reaches E against L. The single
                    // GameCurrencyExchangeRateMessage and GameCurrencyMessage keep the same
                    // relative order at 226 and 227.
                    Write((global::Belsavel.Currency.GameCurrencyExchangeRateListMessage) value, dest); return;
                case 70:
                    Write((global::Belsavel.Currency.GameCurrencyListMessage) value, dest); return;
                case 71:
                    Write((global::Belsavel.Gate.GateListMessage) value, dest); return;
                case 72:
                    Write((global::Belsavel.Gate.GateProgressListMessage) value, dest); return;
                case 73:
                    // Keys 73 through 75 are the three GlobalEvents lists. The single
                    // GlobalEventLeaderboardTeamMessage and GlobalEventLeaderboardUserMessage that
                    // share their stems are 241 and 242, and GlobalEventProgressMessage is 244.
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage) value, dest); return;
                case 74:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage) value, dest); return;
                case 75:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage) value, dest); return;
                case 76:
                    Write((global::Belsavel.Items.ItemListMessage) value, dest); return;
                case 77:
                    Write((global::Belsavel.Items.ItemQuantityListMessage) value, dest); return;
                case 78:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage) value, dest); return;
                case 79:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage) value, dest); return;
                case 80:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage) value, dest); return;
                case 81:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage) value, dest); return;
                case 82:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage) value, dest); return;
                case 83:
                    Write((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage) value, dest); return;
                case 84:
                    Write((global::Belsavel.Loot.LootDropListMessage) value, dest); return;
                case 85:
                    Write((global::Belsavel.Loot.LootEntryListMessage) value, dest); return;
                case 86:
                    // Keys 84 to 86 are the Loot lists for drops, entries and pools.
                    // LootEntryMessage and LootPoolMessage are 301 and 302 in the main run, while
                    // ItemLootDictionaryMessage from the same namespace sits in the dictionary
                    // block at 41.
                    Write((global::Belsavel.Loot.LootPoolListMessage) value, dest); return;
                case 87:
                    Write((global::Belsavel.Membership.MembershipPackageListMessage) value, dest); return;
                case 88:
                    Write((global::Belsavel.Payouts.PayoutPoolListMessage) value, dest); return;
                case 89:
                    Write((global::Belsavel.Puzzle.PuzzleItemRewardListMessage) value, dest); return;
                case 90:
                    Write((global::Belsavel.Core.GameContext.QuestListMessage) value, dest); return;
                case 91:
                    Write((global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage) value, dest); return;
                case 92:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage) value, dest); return;
                case 93:
                    Write((global::Belsavel.ReplayEvent.ReplayEventListMessage) value, dest); return;
                case 94:
                    Write((global::Belsavel.ReplayEvent.ReplayEventProgressListMessage) value, dest); return;
                case 95:
                    Write((global::Belsavel.RewardGroupBundles.RewardGroupBundleListMessage) value, dest); return;
                case 96:
                    Write((global::Belsavel.Tutorials.TutorialListMessage) value, dest); return;
                case 97:
                    Write((global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage) value, dest); return;
                case 98:
                    // UserGameCurrencyCapListMessage precedes UserGameCurrencyListMessage because
                    // C comes before L. The same pairing repeats with the singles, where
                    // UserGameCurrencyCapMessage is 469.
                    Write((global::Belsavel.Currency.UserGameCurrencyCapListMessage) value, dest); return;
                case 99:
                    Write((global::Belsavel.Currency.UserGameCurrencyListMessage) value, dest); return;
                case 100:
                    Write((global::Belsavel.Loot.UserLootTrackingListMessage) value, dest); return;
                case 101:
                    // UserMembershipListMessage is the highest key in the list block. The single
                    // UserMembershipMessage is 475, and MembershipPackageListMessage at 87 pairs
                    // with MembershipPackageMessage at 306.
                    Write((global::Belsavel.Membership.UserMembershipListMessage) value, dest); return;
                case 102:
                    // Keys 102 through 116 all cast to types under Belsavel.Game or one of its
                    // child namespaces. AppLevelDataEndGameBundleCriterionMessage here and
                    // AppLevelDataEndGameBundleCriteriaMessage at 505 differ only in their last
                    // word. The singular sits in this group and the plural in the later Game
                    // block, so neither key serves the other type.
                    Write((global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage) value, dest); return;
                case 103:
                    Write((global::Belsavel.Game.AppLevelDataEndGameBundlesMessage) value, dest); return;
                case 104:
                    Write((global::Belsavel.Game.BabiesMessage) value, dest); return;
                case 105:
                    Write((global::Belsavel.Game.NarrativesMessage) value, dest); return;
                case 106:
                    Write((global::Belsavel.Game.OwnedBabiesMessage) value, dest); return;
                case 107:
                    Write((global::Belsavel.Game.UnlockedBabiesMessage) value, dest); return;
                case 108:
                    Write((global::Belsavel.Game.WorldsMessage) value, dest); return;
                case 109:
                    // Keys 109 through 113 are the Game dictionary wrappers, sorted among
                    // themselves. Types with the same stems have keys in the Game block:
                    // GlassDescriptorMessage at 523, RecipeAmountMessage at 536,
                    // TileAttributeMessage at 547 and WorldMapVignetteMessage at 575.
                    // TutorialDictionaryMessage at 112 is a Belsavel.Game type, and the Game
                    // TutorialMessage is 571.
                    Write((global::Belsavel.Game.GlassDescriptorToIntDictionaryMessage) value, dest); return;
                case 110:
                    Write((global::Belsavel.Game.RecipeAmountToIntDictionaryMessage) value, dest); return;
                case 111:
                    Write((global::Belsavel.Game.TileAttributeDictionaryMessage) value, dest); return;
                case 112:
                    Write((global::Belsavel.Game.TutorialDictionaryMessage) value, dest); return;
                case 113:
                    Write((global::Belsavel.Game.WorldMapVignetteDictionaryMessage) value, dest); return;
                case 114:
                    // Keys 114 to 116 are AppGateListMessage, AppItemListMessage and
                    // AppLimitedTimeEventListMessage, each from a different child namespace of
                    // Belsavel.Game. The lists with the same stem but without App are separate
                    // keys: GateListMessage at 71, ItemListMessage at 76 and
                    // LimitedTimeEventListMessage at 81.
                    Write((global::Belsavel.Game.Gate.AppGateListMessage) value, dest); return;
                case 115:
                    Write((global::Belsavel.Game.Items.AppItemListMessage) value, dest); return;
                case 116:
                    Write((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventListMessage) value, dest); return;
                case 117:
                    // Key 117 starts the main run of single messages, which lasts to 490. It is
                    // mostly sorted by simple name, from AcceptRequestChangeEventMessage to
                    // WorldEventMessage, with namespaces mixed freely. AddCellChangeEventMessage
                    // from Core.ChangeEvents is followed by AddExpansionChangeEventMessage from
                    // CellBoard.ChangeEvents, then by two more from Core.ChangeEvents.
                    Write((global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage) value, dest); return;
                case 118:
                    Write((global::Belsavel.Core.ChangeEvents.AddCellChangeEventMessage) value, dest); return;
                case 119:
                    Write((global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage) value, dest); return;
                case 120:
                    Write((global::Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage) value, dest); return;
                case 121:
                    Write((global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage) value, dest); return;
                case 122:
                    Write((global::Belsavel.Shop.AmazonMarketTransactionMessage) value, dest); return;
                case 123:
                    Write((global::Belsavel.DisplayNotice.AnnouncementNoticeMessage) value, dest); return;
                case 124:
                    Write((global::Belsavel.Core.Initialization.AppConfigFieldsMessage) value, dest); return;
                case 125:
                    Write((global::Belsavel.Shop.AppleStoreTransactionMessage) value, dest); return;
                case 126:
                    Write((global::Belsavel.Core.API.ApplyChangesMessage) value, dest); return;
                case 127:
                    Write((global::Belsavel.Social.AppRequestHistoryMessage) value, dest); return;
                case 128:
                    Write((global::Belsavel.Social.AppRequestInfoGroupMessage) value, dest); return;
                case 129:
                    Write((global::Belsavel.Social.AppRequestInfoMessage) value, dest); return;
                case 130:
                    Write((global::Belsavel.Social.AppRequestLimitMessage) value, dest); return;
                case 131:
                    Write((global::Belsavel.Social.AppRequestUserInfoMessage) value, dest); return;
                case 132:
                    Write((global::Belsavel.Core.AppVersionsMessage) value, dest); return;
                case 133:
                    Write((global::Belsavel.Core.AssetLODDeviceTierCacheMessage) value, dest); return;
                case 134:
                    Write((global::Belsavel.Core.AssetMetaInfoMessage) value, dest); return;
                case 135:
                    Write((global::Belsavel.Loot.BaseLootDropMessage) value, dest); return;
                case 136:
                    Write((global::Belsavel.Items.BoardItemSummariesMessage) value, dest); return;
                case 137:
                    Write((global::Belsavel.Items.BoardItemSummaryMessage) value, dest); return;
                case 138:
                    // The plural BoardItemSummariesMessage takes 136 and the singular
                    // BoardItemSummaryMessage takes 137, because ies sorts before y. That is the
                    // reverse of ItemGrantScheduleMessage and ItemGrantSchedulesMessage at 3 and
                    // 4. BoardMessage from Belsavel.CellBoard follows at 138, after these two
                    // Belsavel.Items types.
                    Write((global::Belsavel.CellBoard.BoardMessage) value, dest); return;
                case 139:
                    Write((global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage) value, dest); return;
                case 140:
                    Write((global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage) value, dest); return;
                case 141:
                    Write((global::Belsavel.Items.BoostSalePackageMessage) value, dest); return;
                case 142:
                    Write((global::Belsavel.BundlePacks.BundlePackContentMessage) value, dest); return;
                case 143:
                    Write((global::Belsavel.BundlePacks.BundlePackCriteriaMessage) value, dest); return;
                case 144:
                    Write((global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage) value, dest); return;
                case 145:
                    Write((global::Belsavel.BundlePacks.BundlePackMessage) value, dest); return;
                case 146:
                    Write((global::Belsavel.DisplayNotice.BundlePackNoticeMessage) value, dest); return;
                case 147:
                    Write((global::Belsavel.BundlePacks.BundlePacksInfoMessage) value, dest); return;
                case 148:
                    Write((global::Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage) value, dest); return;
                case 149:
                    Write((global::Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage) value, dest); return;
                case 150:
                    Write((global::Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage) value, dest); return;
                case 151:
                    Write((global::Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage) value, dest); return;
                case 152:
                    Write((global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage) value, dest); return;
                case 153:
                    Write((global::Belsavel.Shop.CachedTransactionMessage) value, dest); return;
                case 154:
                    Write((global::Belsavel.Core.API.CallResultMessage) value, dest); return;
                case 155:
                    Write((global::Belsavel.Market.CategorySlotMessage) value, dest); return;
                case 156:
                    Write((global::Belsavel.Market.CategorySubcategoryPairMessage) value, dest); return;
                case 157:
                    Write((global::Belsavel.Items.CellBoardItemMessage) value, dest); return;
                case 158:
                    Write((global::Belsavel.Core.ChangeEvents.CellChangeEventMessage) value, dest); return;
                case 159:
                    Write((global::Belsavel.CellBoard.CellCraftQueueMessage) value, dest); return;
                case 160:
                    Write((global::Belsavel.CellBoard.CellMessage) value, dest); return;
                case 161:
                    // ChangeEventMessage at 161 and ChangeEventMessageList at 162 are adjacent
                    // because one name is a prefix of the other. Many types further down end in
                    // ChangeEventMessage, and each has its own key. Any value sent with key 161 is
                    // written by the ChangeEventMessage overload, whatever its more specific
                    // runtime type, once it passes this cast.
                    Write((global::Belsavel.Core.ChangeEvents.ChangeEventMessage) value, dest); return;
                case 162:
                    Write((global::Belsavel.Core.ChangeEvents.ChangeEventMessageList) value, dest); return;
                case 163:
                    Write((global::Belsavel.CellBoard.CitizenMessage) value, dest); return;
                case 164:
                    Write((global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage) value, dest); return;
                case 165:
                    Write((global::Belsavel.CurrencyShop.CoinPackageMessage) value, dest); return;
                case 166:
                    Write((global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage) value, dest); return;
                case 167:
                    Write((global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage) value, dest); return;
                case 168:
                    Write((global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage) value, dest); return;
                case 169:
                    Write((global::Belsavel.Core.API.CollectMembershipMessage) value, dest); return;
                case 170:
                    Write((global::Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage) value, dest); return;
                case 171:
                    Write((global::Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage) value, dest); return;
                case 172:
                    Write((global::Belsavel.Core.ContentPackagesMessage) value, dest); return;
                case 173:
                    Write((global::Belsavel.Currency.CostMessage) value, dest); return;
                case 174:
                    Write((global::Belsavel.Crafting.CraftMessage) value, dest); return;
                case 175:
                    Write((global::Belsavel.Crafting.CraftPartMessage) value, dest); return;
                case 176:
                    Write((global::Belsavel.Crafting.CraftProductMessage) value, dest); return;
                case 177:
                    // CriteriaAndMessage, CriteriaOrMessage and CriterionMessage at 177 to 179 are
                    // all Belsavel.Core types. QuestCriterionMessage at 354 is a Core.GameContext
                    // type with its own key and cast.
                    Write((global::Belsavel.Core.CriteriaAndMessage) value, dest); return;
                case 178:
                    Write((global::Belsavel.Core.CriteriaOrMessage) value, dest); return;
                case 179:
                    Write((global::Belsavel.Core.CriterionMessage) value, dest); return;
                case 180:
                    Write((global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage) value, dest); return;
                case 181:
                    Write((global::Belsavel.DisplayNotice.DailyBonusNoticeMessage) value, dest); return;
                case 182:
                    Write((global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage) value, dest); return;
                case 183:
                    Write((global::Belsavel.Core.API.DebugForceSDVUpdateMessage) value, dest); return;
                case 184:
                    Write((global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage) value, dest); return;
                case 185:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeMessage) value, dest); return;
                case 186:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage) value, dest); return;
                case 187:
                    Write((global::Belsavel.DecorationNodes.DecorationNodeTypeMessage) value, dest); return;
                case 188:
                    // DetailsViewMessage is declared in the global namespace, so global:: followed
                    // by the name is its whole path. ExpirationViewMessage at 206,
                    // IllustrationViewMessage at 254, IntroViewMessage at 258, QuestRewardsMessage
                    // at 352 and RewardViewMessage at 390 are declared there too. These six still
                    // sort into the main run by name, like the namespaced types.
                    Write((global::DetailsViewMessage) value, dest); return;
                case 189:
                    Write((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage) value, dest); return;
                case 190:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage) value, dest); return;
                case 191:
                    Write((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage) value, dest); return;
                case 192:
                    Write((global::Belsavel.DisplayNotice.DisplayNoticeMessage) value, dest); return;
                case 193:
                    Write((global::Belsavel.DisplayNotice.DisplayNoticesMessage) value, dest); return;
                case 194:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage) value, dest); return;
                case 195:
                    Write((global::Belsavel.DisplayNotice.DynamicItemNoticeMessage) value, dest); return;
                case 196:
                    Write((global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage) value, dest); return;
                case 197:
                    Write((global::Belsavel.Core.EditUsernameMessage) value, dest); return;
                case 198:
                    Write((global::Belsavel.EndGameBundles.EndGameBundleInfoMessage) value, dest); return;
                case 199:
                    Write((global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage) value, dest); return;
                case 200:
                    Write((global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage) value, dest); return;
                case 201:
                    Write((global::Belsavel.Items.EntityMessage) value, dest); return;
                case 202:
                    Write((global::Belsavel.Core.API.ErrorMessage) value, dest); return;
                case 203:
                    Write((global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage) value, dest); return;
                case 204:
                    Write((global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage) value, dest); return;
                case 205:
                    Write((global::Belsavel.CellBoard.ExpansionMessage) value, dest); return;
                case 206:
                    Write((global::ExpirationViewMessage) value, dest); return;
                case 207:
                    Write((global::Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage) value, dest); return;
                case 208:
                    Write((global::Belsavel.Core.API.FacebookLoginMessage) value, dest); return;
                case 209:
                    Write((global::Belsavel.Core.API.FacebookLogoutMessage) value, dest); return;
                case 210:
                    Write((global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage) value, dest); return;
                case 211:
                    Write((global::Belsavel.Core.API.FacebookUpdateGameFriendsMessage) value, dest); return;
                case 212:
                    Write((global::Belsavel.Social.FacebookUserInfoMessage) value, dest); return;
                case 213:
                    Write((global::Belsavel.DisplayNotice.FBLoginNoticeMessage) value, dest); return;
                case 214:
                    Write((global::Belsavel.Core.Editor.FBXData) value, dest); return;
                case 215:
                    Write((global::Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage) value, dest); return;
                case 216:
                    Write((global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage) value, dest); return;
                case 217:
                    Write((global::Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage) value, dest); return;
                // Belsavel.Tutorials.TutorialMessage at 449 and Belsavel.Game.TutorialMessage at 571
                // share a simple name but are different types. Likewise TutorialStepMessage
                // appears at 452 and 572, and TutorialActionMessage at 445 and 562. Only the
                // namespace in the cast tells them apart, so a key from one must not be used for
                // the other.
                case 218:
                    Write((global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage) value, dest); return;
                case 219:
                    Write((global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage) value, dest); return;
                case 220:
                    Write((global::Belsavel.Social.ForeignUserInfoMessage) value, dest); return;
                case 221:
                    // Key 221 shows that the sort ignores case. ForeignUserInfoMessage comes
                    // before FPSSampleMessage because o precedes p. A case-sensitive order would
                    // have put the capital P of FPS ahead of the small o.
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage) value, dest); return;
                case 222:
                    Write((global::Belsavel.Core.GameContext.GameContextMessage) value, dest); return;
                case 223:
                    Write((global::Belsavel.Currency.GameCurrencyAmountGroupMessage) value, dest); return;
                case 224:
                    Write((global::Belsavel.Currency.GameCurrencyAmountMessage) value, dest); return;
                case 225:
                    Write((global::Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage) value, dest); return;
                case 226:
                    Write((global::Belsavel.Currency.GameCurrencyExchangeRateMessage) value, dest); return;
                case 227:
                    Write((global::Belsavel.Currency.GameCurrencyMessage) value, dest); return;
                case 228:
                    Write((global::Belsavel.Core.GameContext.GameSettingsMessage) value, dest); return;
                case 229:
                    Write((global::Belsavel.Gate.GateMessage) value, dest); return;
                case 230:
                    Write((global::Belsavel.Gate.GatePassOptionsMessage) value, dest); return;
                case 231:
                    Write((global::Belsavel.Gate.GateProgressMessage) value, dest); return;
                case 232:
                    Write((global::Belsavel.Core.API.GetGroupDataMessage) value, dest); return;
                case 233:
                    Write((global::Belsavel.Core.API.GetLeaderboardMessage) value, dest); return;
                case 234:
                    Write((global::Belsavel.Core.API.GetNewsMessage) value, dest); return;
                case 235:
                    Write((global::Belsavel.Core.API.GetReplayEventLeaderboardMessage) value, dest); return;
                case 236:
                    Write((global::Belsavel.Core.GameContext.GiftMessage) value, dest); return;
                case 237:
                    Write((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage) value, dest); return;
                case 238:
                    Write((global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage) value, dest); return;
                case 239:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage) value, dest); return;
                case 240:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage) value, dest); return;
                case 241:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage) value, dest); return;
                case 242:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage) value, dest); return;
                // Keys 499 through 576 are the Belsavel.Game messages, sorted by name within this
                // block. They follow the shared types, so adding a shared type in the earlier
                // range would renumber all of these keys.
                case 243:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage) value, dest); return;
                case 244:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage) value, dest); return;
                case 245:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage) value, dest); return;
                case 246:
                    Write((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message) value, dest); return;
                case 247:
                    Write((global::Belsavel.Shop.GooglePlayTransactionMessage) value, dest); return;
                case 248:
                    Write((global::Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage) value, dest); return;
                case 249:
                    Write((global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage) value, dest); return;
                case 250:
                    Write((global::Belsavel.CellBoard.GroundBlockMessage) value, dest); return;
                case 251:
                    Write((global::Belsavel.CellBoard.GroundMessage) value, dest); return;
                case 252:
                    Write((global::Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage) value, dest); return;
                case 253:
                    Write((global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage) value, dest); return;
                case 254:
                    Write((global::IllustrationViewMessage) value, dest); return;
                case 255:
                    Write((global::Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage) value, dest); return;
                case 256:
                    // IntArrayMessage, LongArrayMessage at 297 and StringArrayMessage at 434 are
                    // the Core.Protobuf array types. They are spread through the main run by name
                    // rather than grouped, while the dictionary wrappers with Array in their names
                    // sit together at 34, 36 and 38.
                    Write((global::Belsavel.Core.Protobuf.IntArrayMessage) value, dest); return;
                case 257:
                    Write((global::Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage) value, dest); return;
                case 258:
                    Write((global::IntroViewMessage) value, dest); return;
                case 259:
                    Write((global::Belsavel.Items.ItemGrantsAtThresholdMessage) value, dest); return;
                case 260:
                    Write((global::Belsavel.Loot.ItemLootMessage) value, dest); return;
                case 261:
                    Write((global::Belsavel.Items.ItemMessage) value, dest); return;
                case 262:
                    Write((global::Belsavel.Items.ItemPartMessage) value, dest); return;
                case 263:
                    Write((global::Belsavel.Items.ItemQuantityMessage) value, dest); return;
                case 264:
                    Write((global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage) value, dest); return;
                case 265:
                    // ItemRequirementComponentMessage from Belsavel.EntityComponentSystem at 264
                    // and ItemRequirementMessage from Belsavel.Core at 265 are adjacent only by
                    // name. Component sorts before Message, and the two are separate casts.
                    Write((global::Belsavel.Core.ItemRequirementMessage) value, dest); return;
                case 266:
                    Write((global::Belsavel.Items.ItemSummariesMessage) value, dest); return;
                case 267:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage) value, dest); return;
                case 268:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage) value, dest); return;
                case 269:
                    // KingOfTheHillDethronementNoticeMessage at 269 and the two reward notices at
                    // 272 and 273 are declared one level deeper, in KingOfTheHill.DisplayNotice.
                    // They still take their places in the K run by name, between types from the
                    // parent namespace.
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage) value, dest); return;
                case 270:
                    // KingOfTheHillDethronementPollMessage is declared in Belsavel.Core.API, not
                    // under KingOfTheHill. Its name puts it after the dethronement notice at 269,
                    // because N precedes P, and before KingOfTheHillEnthronementMessage at 271.
                    Write((global::Belsavel.Core.API.KingOfTheHillDethronementPollMessage) value, dest); return;
                case 271:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage) value, dest); return;
                case 272:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage) value, dest); return;
                case 273:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage) value, dest); return;
                case 274:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage) value, dest); return;
                case 275:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage) value, dest); return;
                case 276:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage) value, dest); return;
                case 277:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage) value, dest); return;
                case 278:
                    Write((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage) value, dest); return;
                case 279:
                    Write((global::Belsavel.Levels.LevelDataMessage) value, dest); return;
                case 280:
                    Write((global::Belsavel.Levels.LevelProgressMessage) value, dest); return;
                case 281:
                    Write((global::Belsavel.Puzzle.LevelResourceAmountMessage) value, dest); return;
                case 282:
                    Write((global::Belsavel.Core.LevelScheduleMessage) value, dest); return;
                case 283:
                    Write((global::Belsavel.Levels.LevelsLeaderboardFriendMessage) value, dest); return;
                case 284:
                    Write((global::Belsavel.Levels.LevelsLeaderboardLevelMessage) value, dest); return;
                case 285:
                    // Keys 584 through 591 are the Belsavel.Game enums. They follow the shared enums
                    // at 577 through 583 in the same way the Game messages follow the shared
                    // messages.
                    Write((global::Belsavel.Levels.LevelsLeaderboardMessage) value, dest); return;
                case 286:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage) value, dest); return;
                case 287:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage) value, dest); return;
                case 288:
                    Write((global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage) value, dest); return;
                case 289:
                    Write((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage) value, dest); return;
                case 290:
                    Write((global::Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage) value, dest); return;
                case 291:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage) value, dest); return;
                case 292:
                    Write((global::Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage) value, dest); return;
                case 293:
                    Write((global::Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage) value, dest); return;
                case 294:
                    Write((global::Belsavel.Core.API.LoginMessage) value, dest); return;
                case 295:
                    Write((global::Belsavel.Core.API.LoginResponseMessage) value, dest); return;
                case 296:
                    Write((global::Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage) value, dest); return;
                case 297:
                    Write((global::Belsavel.Core.Protobuf.LongArrayMessage) value, dest); return;
                case 298:
                    Write((global::Belsavel.Core.ChangeEvents.LootChangeEventMessage) value, dest); return;
                case 299:
                    Write((global::Belsavel.Loot.LootDropItemRewardMessage) value, dest); return;
                case 300:
                    // BaseLootDropMessage is at 135 under B, while LootDropItemRewardMessage and
                    // LootDropKeyRewardMessage are at 299 and 300 under L. Types related by name
                    // can be far apart. A value sent with 135 passes only if its runtime type is
                    // BaseLootDropMessage or derives from it.
                    Write((global::Belsavel.Loot.LootDropKeyRewardMessage) value, dest); return;
                case 301:
                    Write((global::Belsavel.Loot.LootEntryMessage) value, dest); return;
                case 302:
                    Write((global::Belsavel.Loot.LootPoolMessage) value, dest); return;
                case 303:
                    Write((global::Belsavel.DisplayNotice.MandatoryNoticeMessage) value, dest); return;
                case 304:
                    Write((global::Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage) value, dest); return;
                case 305:
                    Write((global::Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage) value, dest); return;
                case 306:
                    Write((global::Belsavel.Membership.MembershipPackageMessage) value, dest); return;
                case 307:
                    Write((global::Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage) value, dest); return;
                case 308:
                    Write((global::Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage) value, dest); return;
                case 309:
                    Write((global::Belsavel.MysteryBox.MysteryBoxDataMessage) value, dest); return;
                case 310:
                    Write((global::Belsavel.MysteryBox.MysteryBoxUserDataMessage) value, dest); return;
                case 311:
                    Write((global::Belsavel.Core.GameContext.NewsMessage) value, dest); return;
                case 312:
                    Write((global::Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage) value, dest); return;
                case 313:
                    Write((global::Belsavel.Core.GameContext.NotificationSettingsMessage) value, dest); return;
                case 314:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage) value, dest); return;
                case 315:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage) value, dest); return;
                case 316:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage) value, dest); return;
                case 317:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage) value, dest); return;
                case 318:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage) value, dest); return;
                case 319:
                    Write((global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage) value, dest); return;
                case 320:
                    Write((global::Belsavel.OrderBoard.OrderDiscardComponentMessage) value, dest); return;
                case 321:
                    Write((global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage) value, dest); return;
                case 322:
                    Write((global::Belsavel.OrderBoard.OrderMessage) value, dest); return;
                case 323:
                    Write((global::Belsavel.Energy.OutOfEnergyPromotionMessage) value, dest); return;
                case 324:
                    Write((global::Belsavel.Core.PackageMessage) value, dest); return;
                case 325:
                    Write((global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage) value, dest); return;
                case 326:
                    Write((global::Belsavel.Payouts.PayoutMessage) value, dest); return;
                case 327:
                    Write((global::Belsavel.Payouts.PayoutPoolMessage) value, dest); return;
                case 328:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage) value, dest); return;
                case 329:
                    Write((global::Belsavel.Test.PerformanceTestMessage) value, dest); return;
                case 330:
                    Write((global::Belsavel.Test.PerformanceTestResultsMessage) value, dest); return;
                case 331:
                    // PerformanceTestMessage and PerformanceTestResultsMessage from Belsavel.Test
                    // are followed by ObjectLoggerResultsMessage and then by
                    // PerformanceTrackingChangeEventMessage at 332, which breaks alphabetical
                    // order. The keys are only what the case labels say. Re-deriving them by
                    // sorting names would move 331 and its neighbours.
                    Write((global::Belsavel.Test.ObjectLoggerResultsMessage) value, dest); return;
                case 332:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage) value, dest); return;
                case 333:
                    Write((global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage) value, dest); return;
                case 334:
                    // Not every Belsavel.Game type is in the Game block.
                    // PlaceWallTileChangeEventMessage from Belsavel.Game.ChangeEvents is key 334
                    // in the main run, right after PlaceGroundTileChangeEventMessage from
                    // Belsavel.Core.ChangeEvents.
                    Write((global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage) value, dest); return;
                case 335:
                    Write((global::Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage) value, dest); return;
                case 336:
                    Write((global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage) value, dest); return;
                case 337:
                    Write((global::Belsavel.Core.Initialization.PreloadedPrefabEntryMessage) value, dest); return;
                case 338:
                    Write((global::Belsavel.Ads.PromotionAdDialogItemMessage) value, dest); return;
                case 339:
                    Write((global::Belsavel.Ads.PromotionAdDialogMessage) value, dest); return;
                case 340:
                    Write((global::Belsavel.Ads.PromotionAdIconItemMessage) value, dest); return;
                case 341:
                    Write((global::Belsavel.Ads.PromotionAdIconMessage) value, dest); return;
                case 342:
                    Write((global::Belsavel.Ads.PromotionAdMenuItemMessage) value, dest); return;
                case 343:
                    Write((global::Belsavel.Ads.PromotionAdMenuMessage) value, dest); return;
                case 344:
                    Write((global::Belsavel.Ads.PromotionAdsMessage) value, dest); return;
                case 345:
                    Write((global::Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData) value, dest); return;
                case 346:
                    Write((global::Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage) value, dest); return;
                case 347:
                    Write((global::Belsavel.Puzzle.PuzzleItemRewardMessage) value, dest); return;
                case 348:
                    Write((global::Belsavel.Core.GameContext.PuzzleUserInfoMessage) value, dest); return;
                case 349:
                    Write((global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage) value, dest); return;
                case 350:
                    Write((global::Belsavel.Core.GameContext.QuestMessage) value, dest); return;
                case 351:
                    Write((global::Belsavel.Core.GameContext.QuestProgressMessage) value, dest); return;
                case 352:
                    Write((global::QuestRewardsMessage) value, dest); return;
                case 353:
                    Write((global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage) value, dest); return;
                case 354:
                    // QuestTaskChangeEventMessage at 353 comes before QuestCriterionMessage here,
                    // and QuestTaskMessage follows at 355, so this stretch is not in strict name
                    // order either. The three span two namespaces, Core.ChangeEvents and
                    // Core.GameContext.
                    Write((global::Belsavel.Core.GameContext.QuestCriterionMessage) value, dest); return;
                case 355:
                    Write((global::Belsavel.Core.GameContext.QuestTaskMessage) value, dest); return;
                case 356:
                    Write((global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage) value, dest); return;
                case 357:
                    Write((global::Belsavel.DisplayNotice.RateThisGameNoticeMessage) value, dest); return;
                case 358:
                    Write((global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage) value, dest); return;
                case 359:
                    Write((global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage) value, dest); return;
                case 360:
                    Write((global::Belsavel.Core.API.RealTimeCredentialResponseMessage) value, dest); return;
                case 361:
                    Write((global::Belsavel.Core.GameContext.ReceivedRequestMessage) value, dest); return;
                case 362:
                    Write((global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage) value, dest); return;
                case 363:
                    Write((global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage) value, dest); return;
                case 364:
                    Write((global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage) value, dest); return;
                case 365:
                    Write((global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage) value, dest); return;
                case 366:
                    Write((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage) value, dest); return;
                case 367:
                    Write((global::Belsavel.ReplayEvent.ReplayEventMessage) value, dest); return;
                case 368:
                    Write((global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage) value, dest); return;
                case 369:
                    Write((global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage) value, dest); return;
                case 370:
                    Write((global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage) value, dest); return;
                case 371:
                    Write((global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage) value, dest); return;
                case 372:
                    Write((global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage) value, dest); return;
                case 373:
                    Write((global::Belsavel.ReplayEvent.ReplayEventProgressMessage) value, dest); return;
                case 374:
                    Write((global::Belsavel.ReplayEvent.ReplayEventRewardsMessage) value, dest); return;
                case 375:
                    Write((global::Belsavel.Core.API.RequestMessage) value, dest); return;
                case 376:
                    Write((global::Belsavel.Core.API.ResetUserMessage) value, dest); return;
                case 377:
                    Write((global::Belsavel.Core.API.ResponseMessage) value, dest); return;
                case 378:
                    Write((global::Belsavel.EntityComponentSystem.RewardComponentMessage) value, dest); return;
                case 379:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage) value, dest); return;
                case 380:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage) value, dest); return;
                case 381:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage) value, dest); return;
                case 382:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage) value, dest); return;
                case 383:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage) value, dest); return;
                case 384:
                    Write((global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage) value, dest); return;
                case 385:
                    Write((global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage) value, dest); return;
                case 386:
                    Write((global::Belsavel.Rewards.RewardGroupMessage) value, dest); return;
                case 387:
                    Write((global::Belsavel.Items.RewardItemMessage) value, dest); return;
                case 388:
                    Write((global::Belsavel.Rewards.RewardMessage) value, dest); return;
                case 389:
                    Write((global::Belsavel.Rewards.RewardQuantityMessage) value, dest); return;
                case 390:
                    Write((global::RewardViewMessage) value, dest); return;
                case 391:
                    Write((global::Belsavel.Puzzle.SaveEditedLevelDataMessage) value, dest); return;
                case 392:
                    Write((global::Belsavel.Puzzle.SaveWorldMessage) value, dest); return;
                case 393:
                    Write((global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage) value, dest); return;
                case 394:
                    Write((global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage) value, dest); return;
                case 395:
                    Write((global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage) value, dest); return;
                case 396:
                    Write((global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage) value, dest); return;
                case 397:
                    Write((global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage) value, dest); return;
                case 398:
                    Write((global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage) value, dest); return;
                case 399:
                    Write((global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage) value, dest); return;
                case 400:
                    Write((global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage) value, dest); return;
                case 401:
                    Write((global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage) value, dest); return;
                case 402:
                    Write((global::Belsavel.Core.API.SessionMessage) value, dest); return;
                case 403:
                    Write((global::Belsavel.Core.API.SetDeviceTokenMessage) value, dest); return;
                case 404:
                    Write((global::Belsavel.Core.AppConstants.SharedConstantsMessage) value, dest); return;
                case 405:
                    Write((global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage) value, dest); return;
                case 406:
                    Write((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage) value, dest); return;
                case 407:
                    Write((global::Belsavel.OrderBoard.SingleOrderRewardMessage) value, dest); return;
                case 408:
                    // The four SingleOrder types at 406 to 409 are OrderBoard messages. The lists
                    // OrderSlotListMessage and OrderTicketListMessage from the same namespace are
                    // far later, at 496 and 497, outside the list block.
                    Write((global::Belsavel.OrderBoard.SingleOrderSlotMessage) value, dest); return;
                case 409:
                    Write((global::Belsavel.OrderBoard.SingleOrderTicketMessage) value, dest); return;
                case 410:
                    Write((global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage) value, dest); return;
                case 411:
                    Write((global::Belsavel.Core.SocialSignOn.SocialLoginMessage) value, dest); return;
                case 412:
                    Write((global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage) value, dest); return;
                case 413:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignInMessage) value, dest); return;
                case 414:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage) value, dest); return;
                case 415:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage) value, dest); return;
                case 416:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage) value, dest); return;
                case 417:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutMessage) value, dest); return;
                case 418:
                    Write((global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage) value, dest); return;
                case 419:
                    Write((global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage) value, dest); return;
                case 420:
                    Write((global::Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage) value, dest); return;
                case 421:
                    Write((global::Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage) value, dest); return;
                case 422:
                    Write((global::Belsavel.Core.GameContext.SoundSettingsMessage) value, dest); return;
                case 423:
                    Write((global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage) value, dest); return;
                case 424:
                    Write((global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage) value, dest); return;
                case 425:
                    Write((global::Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage) value, dest); return;
                case 426:
                    Write((global::Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage) value, dest); return;
                case 427:
                    Write((global::Belsavel.Items.StorageItemMessage) value, dest); return;
                case 428:
                    Write((global::Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage) value, dest); return;
                case 429:
                    Write((global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage) value, dest); return;
                case 430:
                    Write((global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage) value, dest); return;
                case 431:
                    Write((global::Belsavel.Shop.StoreProductMessage) value, dest); return;
                case 432:
                    Write((global::Belsavel.Shop.StoreTransactionResponseMessage) value, dest); return;
                case 433:
                    Write((global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage) value, dest); return;
                case 434:
                    Write((global::Belsavel.Core.Protobuf.StringArrayMessage) value, dest); return;
                case 435:
                    Write((global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage) value, dest); return;
                case 436:
                    Write((global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage) value, dest); return;
                case 437:
                    Write((global::Belsavel.Puzzle.TileMessage) value, dest); return;
                case 438:
                    Write((global::Belsavel.Puzzle.TileSlotMessage) value, dest); return;
                case 439:
                    Write((global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage) value, dest); return;
                case 440:
                    Write((global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage) value, dest); return;
                case 441:
                    // TutorialActionCellInfoMessage through TutorialActionStateInfoMessage, keys
                    // 441 to 447, are Belsavel.Tutorials types. The Game tutorial action types
                    // TutorialActionSwapMessage and TutorialActionUseBoostOnSlotMessage are 563
                    // and 564, with separate casts.
                    Write((global::Belsavel.Tutorials.TutorialActionCellInfoMessage) value, dest); return;
                case 442:
                    Write((global::Belsavel.Tutorials.TutorialActionCraftInfoMessage) value, dest); return;
                case 443:
                    Write((global::Belsavel.Tutorials.TutorialActionDialogInfoMessage) value, dest); return;
                case 444:
                    Write((global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage) value, dest); return;
                case 445:
                    Write((global::Belsavel.Tutorials.TutorialActionMessage) value, dest); return;
                case 446:
                    Write((global::Belsavel.Tutorials.TutorialActionPositionInfoMessage) value, dest); return;
                case 447:
                    Write((global::Belsavel.Tutorials.TutorialActionStateInfoMessage) value, dest); return;
                case 448:
                    Write((global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage) value, dest); return;
                case 449:
                    Write((global::Belsavel.Tutorials.TutorialMessage) value, dest); return;
                case 450:
                    Write((global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage) value, dest); return;
                case 451:
                    Write((global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage) value, dest); return;
                case 452:
                    Write((global::Belsavel.Tutorials.TutorialStepMessage) value, dest); return;
                case 453:
                    Write((global::Belsavel.Levels.UnlockAllLevelsMessage) value, dest); return;
                case 454:
                    Write((global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage) value, dest); return;
                case 455:
                    Write((global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage) value, dest); return;
                case 456:
                    Write((global::Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage) value, dest); return;
                case 457:
                    Write((global::Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage) value, dest); return;
                case 458:
                    Write((global::Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage) value, dest); return;
                case 459:
                    Write((global::Belsavel.Core.ChangeEvents.UpdateUserStatChangeEventMessage) value, dest); return;
                case 460:
                    Write((global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage) value, dest); return;
                case 461:
                    Write((global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage) value, dest); return;
                case 462:
                    Write((global::Belsavel.OrderBoard.UserBufferedOrdersMessage) value, dest); return;
                case 463:
                    Write((global::Belsavel.BundlePacks.UserBundlePackMessage) value, dest); return;
                case 464:
                    Write((global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage) value, dest); return;
                case 465:
                    Write((global::Belsavel.CellBoard.UserCellCraftQueueMessage) value, dest); return;
                case 466:
                    Write((global::Belsavel.CellBoard.UserCellCraftQueueStateMessage) value, dest); return;
                case 467:
                    Write((global::Belsavel.DecorationNodes.UserDefinedNodeMessage) value, dest); return;
                case 468:
                    Write((global::Belsavel.CellBoard.UserExpansionMessage) value, dest); return;
                case 469:
                    Write((global::Belsavel.Currency.UserGameCurrencyCapMessage) value, dest); return;
                case 470:
                    Write((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage) value, dest); return;
                case 471:
                    Write((global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage) value, dest); return;
                case 472:
                    Write((global::Belsavel.Core.GameContext.UserInfoMessage) value, dest); return;
                case 473:
                    Write((global::Belsavel.CellBoard.UserItemMessage) value, dest); return;
                case 474:
                    Write((global::Belsavel.Loot.UserLootTrackingMessage) value, dest); return;
                case 475:
                    Write((global::Belsavel.Membership.UserMembershipMessage) value, dest); return;
                case 476:
                    Write((global::Belsavel.Core.GameContext.UserProgressMessage) value, dest); return;
                case 477:
                    Write((global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage) value, dest); return;
                case 478:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage) value, dest); return;
                case 479:
                    Write((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage) value, dest); return;
                case 480:
                    Write((global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage) value, dest); return;
                case 481:
                    Write((global::Belsavel.Core.GameContext.UserSettingsMessage) value, dest); return;
                case 482:
                    Write((global::Belsavel.Tutorials.UserTutorialProgressMessage) value, dest); return;
                case 483:
                    Write((global::Belsavel.WorldEvent.UserWorldEventMessage) value, dest); return;
                case 484:
                    Write((global::Belsavel.DisplayNotice.ValuePackNoticeMessage) value, dest); return;
                case 485:
                    Write((global::Belsavel.Core.Protobuf.Vector3Message) value, dest); return;
                case 486:
                    Write((global::Belsavel.CellBoard.WallDecorationMessage) value, dest); return;
                case 487:
                    Write((global::Belsavel.CellBoard.WallFeatureMessage) value, dest); return;
                case 488:
                    Write((global::Belsavel.CellBoard.WallMessage) value, dest); return;
                case 489:
                    Write((global::Belsavel.WorldEvent.WorldEventItemRewardMessage) value, dest); return;
                case 490:
                    Write((global::Belsavel.WorldEvent.WorldEventMessage) value, dest); return;
                case 491:
                    // Keys 491 through 498 are list types placed after the main run, not in the
                    // list block at 63 through 101. They are sorted among themselves, from
                    // CachedTransactionListMessage to StoreProductListMessage. Singles with the
                    // same stems are in the main run, for example CachedTransactionMessage at 153
                    // and StoreProductMessage at 431.
                    Write((global::Belsavel.Shop.CachedTransactionListMessage) value, dest); return;
                case 492:
                    Write((global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataListMessage) value, dest); return;
                case 493:
                    Write((global::Belsavel.Core.API.GetInstalledBinaryListMessage) value, dest); return;
                case 494:
                    // GetInstalledBinaryListMessage at 493 is a Core.API type and
                    // InstalledBinaryListMessage at 494 is a Core.GameContext type. Their names
                    // differ only by the Get prefix, but each key casts to its own type.
                    Write((global::Belsavel.Core.GameContext.InstalledBinaryListMessage) value, dest); return;
                case 495:
                    Write((global::Belsavel.Puzzle.LevelResourceAmountListMessage) value, dest); return;
                case 496:
                    Write((global::Belsavel.OrderBoard.OrderSlotListMessage) value, dest); return;
                case 497:
                    Write((global::Belsavel.OrderBoard.OrderTicketListMessage) value, dest); return;
                case 498:
                    Write((global::Belsavel.Shop.StoreProductListMessage) value, dest); return;
                case 499:
                    // Within the Game block, child namespaces are interleaved by name.
                    // AnimationsMessage from Belsavel.Game is followed by
                    // AppBuyItemChangeEventMessage from Game.ChangeEvents, then
                    // AppConstantsMessage back in Belsavel.Game, then AppEntranceTileQueuesMessage
                    // and AppGateMessage from Game.Gate.
                    Write((global::Belsavel.Game.AnimationsMessage) value, dest); return;
                case 500:
                    // AppBuyItemChangeEventMessage at 500 and BuyItemChangeEventMessage at 151 are
                    // separate cases with separate overloads, as are AppUseItemChangeEventMessage
                    // at 514 and the Core change events. A value built as one has to be sent with
                    // that type's key.
                    Write((global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage) value, dest); return;
                case 501:
                    Write((global::Belsavel.Game.AppConstantsMessage) value, dest); return;
                case 502:
                    Write((global::Belsavel.Game.AppEntranceTileQueuesMessage) value, dest); return;
                case 503:
                    // AppGateMessage here and GateMessage at 229 pair the same way as the lists at
                    // 114 and 71. AppItemMessage at 504 and ItemMessage at 261 are likewise two
                    // keys for two types.
                    Write((global::Belsavel.Game.Gate.AppGateMessage) value, dest); return;
                case 504:
                    Write((global::Belsavel.Game.AppItemMessage) value, dest); return;
                case 505:
                    Write((global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage) value, dest); return;
                case 506:
                    // AppLevelDataMessage at 506 and LevelDataMessage at 279 are separate cases,
                    // as are AppLevelProgressMessage at 508 and LevelProgressMessage at 280.
                    // AppLevelMessage at 507 sorts between them because D precedes M and M
                    // precedes P.
                    Write((global::Belsavel.Game.AppLevelDataMessage) value, dest); return;
                case 507:
                    Write((global::Belsavel.Game.AppLevelMessage) value, dest); return;
                case 508:
                    Write((global::Belsavel.Game.AppLevelProgressMessage) value, dest); return;
                case 509:
                    // AppLimitedTimeEventTaskMessage is a Game.LimitedTimeEvents type.
                    // LimitedTimeEventTaskMessage at 288 is its counterpart without App in
                    // Belsavel.LimitedTimeEvents.
                    Write((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage) value, dest); return;
                case 510:
                    Write((global::Belsavel.Game.AppSocialUserProfileMessage) value, dest); return;
                case 511:
                    Write((global::Belsavel.Game.AppTileDescriptorMessage) value, dest); return;
                case 512:
                    // AppTileMessage at 512 and AppTileSlotMessage at 513 pair with the Puzzle
                    // types TileMessage at 437 and TileSlotMessage at 438.
                    // AppTileDescriptorMessage at 511 sorts ahead of both because D precedes M.
                    Write((global::Belsavel.Game.AppTileMessage) value, dest); return;
                case 513:
                    Write((global::Belsavel.Game.AppTileSlotMessage) value, dest); return;
                case 514:
                    Write((global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage) value, dest); return;
                case 515:
                    // AppUserInfoMessage at 515 and UserInfoMessage from Core.GameContext at 472
                    // are distinct keys. AppSocialUserProfileMessage at 510 is likewise separate
                    // from the SocialSignOn profile messages at 419 and 420.
                    Write((global::Belsavel.Game.AppUserInfoMessage) value, dest); return;
                case 516:
                    Write((global::Belsavel.Game.ChainLockMessage) value, dest); return;
                case 517:
                    Write((global::Belsavel.Game.ConveyorBeltMessage) value, dest); return;
                case 518:
                    Write((global::Belsavel.Game.ConveyorBeltSectionMessage) value, dest); return;
                case 519:
                    Write((global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage) value, dest); return;
                case 520:
                    Write((global::Belsavel.Game.EditorLevelMessage) value, dest); return;
                case 521:
                    Write((global::Belsavel.Game.FacebookDialogConstantsMessage) value, dest); return;
                case 522:
                    Write((global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage) value, dest); return;
                case 523:
                    Write((global::Belsavel.Game.GlassDescriptorMessage) value, dest); return;
                case 524:
                    // GlobalEventEventEndRewardNoticeMessage and
                    // GlobalEventThresholdRewardNoticeMessage are declared four levels under
                    // Belsavel.Game, in LimitedTimeEvents.GlobalEvents.DisplayNotice. They still
                    // sit in the Game block by name rather than beside the shared GlobalEvents
                    // types at 239 to 246.
                    Write((global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage) value, dest); return;
                case 525:
                    Write((global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage) value, dest); return;
                case 526:
                    // GrantsItemForIapNoticeMessage at 526 is a Game.DisplayNotice type.
                    // GrantsItemForIapMessage from Belsavel.CurrencyShop is key 2, in the opening
                    // group.
                    Write((global::Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage) value, dest); return;
                case 527:
                    Write((global::Belsavel.Game.LevelGoalMessage) value, dest); return;
                case 528:
                    Write((global::Belsavel.Game.LocalNotificationConstantsMessage) value, dest); return;
                case 529:
                    Write((global::Belsavel.Game.LocalNotificationMessage) value, dest); return;
                case 530:
                    Write((global::Belsavel.Game.MetaBabyMessage) value, dest); return;
                case 531:
                    Write((global::Belsavel.Game.MetaBabyPropertiesMessage) value, dest); return;
                case 532:
                    Write((global::Belsavel.Game.MetaBabyWorldMapInfoMessage) value, dest); return;
                case 533:
                    Write((global::Belsavel.Game.MetaNarrativeLevelMessage) value, dest); return;
                case 534:
                    Write((global::Belsavel.Game.MetaNarrativeMessage) value, dest); return;
                case 535:
                    Write((global::Belsavel.Game.MetaWorldMessage) value, dest); return;
                case 536:
                    Write((global::Belsavel.Game.RecipeAmountMessage) value, dest); return;
                case 537:
                    Write((global::Belsavel.Game.SocialPlatformMessage) value, dest); return;
                case 538:
                    Write((global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage) value, dest); return;
                case 539:
                    Write((global::Belsavel.Game.SplitterAttributeMessage) value, dest); return;
                case 540:
                    Write((global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage) value, dest); return;
                case 541:
                    // The ThirdParty change events at 541, 542, 544 and 545 are Game.ChangeEvents
                    // types. Their Social.ChangeEvents counterparts have their own keys:
                    // AcceptRequestChangeEventMessage at 117,
                    // CollectAndResendGiftChangeEventMessage at 166, SendGiftChangeEventMessage at
                    // 400 and SendRequestChangeEventMessage at 401. ThirdPartyConstantsMessage at
                    // 543 sits between them by name.
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage) value, dest); return;
                case 542:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage) value, dest); return;
                case 543:
                    Write((global::Belsavel.Game.ThirdPartyConstantsMessage) value, dest); return;
                case 544:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage) value, dest); return;
                case 545:
                    Write((global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage) value, dest); return;
                case 546:
                    Write((global::Belsavel.Game.ThirdPartyUserDataMessage) value, dest); return;
                case 547:
                    // TileAttributeMessage is key 547, and TileAttributeDictionaryMessage from the
                    // same namespace is key 111 in the Game container group.
                    Write((global::Belsavel.Game.TileAttributeMessage) value, dest); return;
                case 548:
                    Write((global::Belsavel.Game.TilePrimaryPropertyAlarmMessage) value, dest); return;
                case 549:
                    Write((global::Belsavel.Game.TilePrimaryPropertyBreakableMessage) value, dest); return;
                case 550:
                    Write((global::Belsavel.Game.TilePrimaryPropertyColoredMessage) value, dest); return;
                case 551:
                    // TilePrimaryPropertyMessage sorts into the middle of its own variants. Me
                    // comes after Co for Colored and before Mo for Morph, which puts it at 551,
                    // between TilePrimaryPropertyColoredMessage at 550 and
                    // TilePrimaryPropertyMorphMessage at 552.
                    Write((global::Belsavel.Game.TilePrimaryPropertyMessage) value, dest); return;
                case 552:
                    Write((global::Belsavel.Game.TilePrimaryPropertyMorphMessage) value, dest); return;
                case 553:
                    Write((global::Belsavel.Game.TilePrimaryPropertySpecialMessage) value, dest); return;
                case 554:
                    Write((global::Belsavel.Game.TilePrimaryPropertyVortexMessage) value, dest); return;
                case 555:
                    // TileSlotPropertiesMessage comes before TileSlotPropertyChainMessage because,
                    // after TileSlotPropert, the comparison reaches i against y. The five
                    // TileSlotProperty variants from 556 to 560 follow it.
                    Write((global::Belsavel.Game.TileSlotPropertiesMessage) value, dest); return;
                case 556:
                    Write((global::Belsavel.Game.TileSlotPropertyChainMessage) value, dest); return;
                case 557:
                    Write((global::Belsavel.Game.TileSlotPropertyHoneyMessage) value, dest); return;
                case 558:
                    Write((global::Belsavel.Game.TileSlotPropertyPlateMessage) value, dest); return;
                case 559:
                    Write((global::Belsavel.Game.TileSlotPropertyTrappedMessage) value, dest); return;
                case 560:
                    Write((global::Belsavel.Game.TileSlotPropertyWallMessage) value, dest); return;
                case 561:
                    Write((global::Belsavel.Game.TileToPrefabMapMessage) value, dest); return;
                case 562:
                    Write((global::Belsavel.Game.TutorialActionMessage) value, dest); return;
                case 563:
                    Write((global::Belsavel.Game.TutorialActionSwapMessage) value, dest); return;
                case 564:
                    Write((global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage) value, dest); return;
                case 565:
                    Write((global::Belsavel.Game.TutorialComponentArrowMessage) value, dest); return;
                case 566:
                    Write((global::Belsavel.Game.TutorialComponentDialogMessage) value, dest); return;
                case 567:
                    Write((global::Belsavel.Game.TutorialComponentHighlightSlotsOfTypeMessage) value, dest); return;
                case 568:
                    // TutorialComponentsMessage sorts between
                    // TutorialComponentHighlightSlotsOfTypeMessage and
                    // TutorialComponentSpotlightMessage. Ignoring case, s followed by m comes
                    // before S followed by p. A case-sensitive order would have put Spotlight
                    // first.
                    Write((global::Belsavel.Game.TutorialComponentsMessage) value, dest); return;
                case 569:
                    Write((global::Belsavel.Game.TutorialComponentSpotlightMessage) value, dest); return;
                case 570:
                    Write((global::Belsavel.Game.TutorialComponentTooltipMessage) value, dest); return;
                case 571:
                    Write((global::Belsavel.Game.TutorialMessage) value, dest); return;
                case 572:
                    Write((global::Belsavel.Game.TutorialStepMessage) value, dest); return;
                case 573:
                    Write((global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage) value, dest); return;
                case 574:
                    Write((global::Belsavel.Game.UserBabyMessage) value, dest); return;
                case 575:
                    Write((global::Belsavel.Game.WorldMapVignetteMessage) value, dest); return;
                case 576:
                    Write((global::Belsavel.Game.WorldMapVignetteScriptMessage) value, dest); return;
                case 577:
                    // Key 577 starts the closing group of fifteen types. If a target here is a
                    // value type, such as an enum, the cast is an unboxing conversion. A null
                    // value then throws NullReferenceException at the cast instead of reaching the
                    // Write overload, unlike the class cases above.
                    Write((global::Belsavel.CellBoard.WallOrientation) value, dest); return;
                case 578:
                    Write((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment) value, dest); return;
                case 579:
                    // ErrorType is nested inside ErrorMessage, the type written by key 202. The
                    // outer and nested types therefore have separate keys and separate overloads.
                    Write((global::Belsavel.Core.API.ErrorMessage.ErrorType) value, dest); return;
                case 580:
                    // ItemRewardType is nested inside RewardItemMessage, the type written by key
                    // 387.
                    Write((global::Belsavel.Items.RewardItemMessage.ItemRewardType) value, dest); return;
                case 581:
                    Write((global::Belsavel.Core.AssetQuality) value, dest); return;
                case 582:
                    Write((global::Belsavel.Core.Direction) value, dest); return;
                case 583:
                    Write((global::Belsavel.Core.Anchor) value, dest); return;
                case 584:
                    // Keys 584 to 591 are not in name order. ConveyorBeltType comes before
                    // ConveyorBeltDirection, and TutorialContentType before TutorialComponentType.
                    // The same holds for 577 to 583. The position of a type in this group cannot
                    // be inferred from its name.
                    Write((global::Belsavel.Game.BonusType) value, dest); return;
                case 585:
                    Write((global::Belsavel.Game.ConveyorBeltType) value, dest); return;
                case 586:
                    Write((global::Belsavel.Game.ConveyorBeltDirection) value, dest); return;
                case 587:
                    Write((global::Belsavel.Game.LevelType) value, dest); return;
                case 588:
                    Write((global::Belsavel.Game.LocalNotificationType) value, dest); return;
                case 589:
                    Write((global::Belsavel.Game.TutorialContentType) value, dest); return;
                case 590:
                    Write((global::Belsavel.Game.TutorialComponentType) value, dest); return;
                case 591:
                    // Key 591 is the highest label. A new type given key 592 elsewhere needs its
                    // own case here; without one, values sent with that key reach the return below
                    // and nothing is written.
                    Write((global::Belsavel.Game.TutorialHighlightType) value, dest); return;
            }
            // This return is reached only when key matches no case, which means key is below 0 or
            // above 591. Nothing is written to dest in that case, and the caller gets no signal that
            // the value was skipped.
            return;
        }
    }
}
