/*
 * Maps a fully qualified message type name to a new, empty instance of the matching protobuf
 * message class, returning null for any name not listed. Each call constructs a fresh object and
 * nothing is cached. The string is compared exactly, so every namespace segment and the letter
 * case must match a case label.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.Isometric;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public static class AppProtobufMessageFactory
    {
        private static Dictionary<string, int> messageHashes;

        /// <summary>
        /// A null messageType matches no case label and reaches the final null return, the same as
        /// an unknown name.
        /// </summary>
        public static ISerializableByteArray MakeMessage(string messageType)
        {
            switch(messageType)
            {
            // Types outside Belsavel.Game and the imported namespaces are written fully qualified.
            // When adding one, keep the key string and the qualified type name identical.
            case "Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage":
                return new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage();
            // Short names here resolve within Belsavel.Game or a using directive. The key still
            // spells out the full name, and it must name the same class that the new-expression
            // builds.
            case "Belsavel.Game.WorldsMessage":
                // "Belsavel.Game.WorldsMessage" matches, but "belsavel.game.WorldsMessage" or a
                // name without the namespace does not and yields null. C# rejects duplicate case
                // labels, so each key can appear only once.
                return new WorldsMessage();
            case "Belsavel.Game.MetaWorldMessage":
                return new MetaWorldMessage();
            case "Belsavel.Game.AppUserInfoMessage":
                return new AppUserInfoMessage();
            case "Belsavel.Game.SocialPlatformMessage":
                return new SocialPlatformMessage();
            case "Belsavel.Game.AppSocialUserProfileMessage":
                return new AppSocialUserProfileMessage();
            // Tutorial messages: the dictionary, step and tutorial containers, then the component
            // kinds, then the action kinds. Each kind needs its own label, because nothing here
            // derives one name from another.
            case "Belsavel.Game.TutorialDictionaryMessage":
                return new TutorialDictionaryMessage();
            case "Belsavel.Game.WorldMapVignetteScriptMessage":
                return new WorldMapVignetteScriptMessage();
            case "Belsavel.Game.WorldMapVignetteMessage":
                return new WorldMapVignetteMessage();
            case "Belsavel.Game.WorldMapVignetteDictionaryMessage":
                return new WorldMapVignetteDictionaryMessage();
            case "Belsavel.Game.TutorialStepMessage":
                return new TutorialStepMessage();
            case "Belsavel.Game.TutorialMessage":
                return new TutorialMessage();
            case "Belsavel.Game.TutorialComponentTooltipMessage":
                return new TutorialComponentTooltipMessage();
            case "Belsavel.Game.TutorialComponentSpotlightMessage":
                return new TutorialComponentSpotlightMessage();
            case "Belsavel.Game.TutorialComponentsMessage":
                return new TutorialComponentsMessage();
            case "Belsavel.Game.TutorialComponentHighlightSlotsOfTypeMessage":
                return new TutorialComponentHighlightSlotsOfTypeMessage();
            case "Belsavel.Game.TutorialComponentDialogMessage":
                return new TutorialComponentDialogMessage();
            case "Belsavel.Game.TutorialComponentArrowMessage":
                return new TutorialComponentArrowMessage();
            case "Belsavel.Game.TutorialActionUseBoostOnSlotMessage":
                return new TutorialActionUseBoostOnSlotMessage();
            case "Belsavel.Game.TutorialActionSwapMessage":
                return new TutorialActionSwapMessage();
            case "Belsavel.Game.TutorialActionMessage":
                return new TutorialActionMessage();
            // Tile-slot property variants, followed by their TileSlotPropertiesMessage container.
            case "Belsavel.Game.TileSlotPropertyWallMessage":
                return new TileSlotPropertyWallMessage();
            case "Belsavel.Game.TileSlotPropertyTrappedMessage":
                return new TileSlotPropertyTrappedMessage();
            case "Belsavel.Game.TileSlotPropertyPlateMessage":
                return new TileSlotPropertyPlateMessage();
            case "Belsavel.Game.TileSlotPropertyHoneyMessage":
                return new TileSlotPropertyHoneyMessage();
            case "Belsavel.Game.TileSlotPropertyChainMessage":
                return new TileSlotPropertyChainMessage();
            case "Belsavel.Game.TileSlotPropertiesMessage":
                return new TileSlotPropertiesMessage();
            case "Belsavel.Game.AppTileSlotMessage":
                return new AppTileSlotMessage();
            // Tile primary property variants, including the base TilePrimaryPropertyMessage, which
            // has its own key.
            case "Belsavel.Game.TilePrimaryPropertyVortexMessage":
                return new TilePrimaryPropertyVortexMessage();
            case "Belsavel.Game.TilePrimaryPropertySpecialMessage":
                return new TilePrimaryPropertySpecialMessage();
            case "Belsavel.Game.TilePrimaryPropertyMorphMessage":
                return new TilePrimaryPropertyMorphMessage();
            case "Belsavel.Game.TilePrimaryPropertyMessage":
                return new TilePrimaryPropertyMessage();
            case "Belsavel.Game.TilePrimaryPropertyColoredMessage":
                return new TilePrimaryPropertyColoredMessage();
            case "Belsavel.Game.TilePrimaryPropertyBreakableMessage":
                return new TilePrimaryPropertyBreakableMessage();
            case "Belsavel.Game.TilePrimaryPropertyAlarmMessage":
                return new TilePrimaryPropertyAlarmMessage();
            // Tile attribute, attribute dictionary, splitter attribute and tile descriptor
            // messages.
            case "Belsavel.Game.TileAttributeMessage":
                return new TileAttributeMessage();
            case "Belsavel.Game.TileAttributeDictionaryMessage":
                return new TileAttributeDictionaryMessage();
            case "Belsavel.Game.SplitterAttributeMessage":
                return new SplitterAttributeMessage();
            case "Belsavel.Game.AppTileMessage":
                return new AppTileMessage();
            case "Belsavel.Game.AppTileDescriptorMessage":
                return new AppTileDescriptorMessage();
            // Recipe amounts, goals and level data, including the end-game bundle criterion and
            // criteria messages, which differ by one word in their keys.
            case "Belsavel.Game.RecipeAmountToIntDictionaryMessage":
                return new RecipeAmountToIntDictionaryMessage();
            case "Belsavel.Game.RecipeAmountMessage":
                return new RecipeAmountMessage();
            case "Belsavel.Game.LevelGoalMessage":
                return new LevelGoalMessage();
            case "Belsavel.Game.EditorLevelMessage":
                return new EditorLevelMessage();
            case "Belsavel.Game.AppLevelProgressMessage":
                return new AppLevelProgressMessage();
            case "Belsavel.Game.AppLevelMessage":
                return new AppLevelMessage();
            case "Belsavel.Game.AppLevelDataMessage":
                return new AppLevelDataMessage();
            case "Belsavel.Game.AppLevelDataEndGameBundlesMessage":
                return new AppLevelDataEndGameBundlesMessage();
            case "Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage":
                return new AppLevelDataEndGameBundleCriterionMessage();
            case "Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage":
                return new AppLevelDataEndGameBundleCriteriaMessage();
            // Board element messages: entrance queues, glass descriptors, conveyor belts and chain
            // locks.
            case "Belsavel.Game.AppEntranceTileQueuesMessage":
                return new AppEntranceTileQueuesMessage();
            case "Belsavel.Game.GlassDescriptorToIntDictionaryMessage":
                return new GlassDescriptorToIntDictionaryMessage();
            case "Belsavel.Game.GlassDescriptorMessage":
                return new GlassDescriptorMessage();
            case "Belsavel.Game.ConveyorBeltSectionMessage":
                return new ConveyorBeltSectionMessage();
            case "Belsavel.Game.ConveyorBeltMessage":
                return new ConveyorBeltMessage();
            case "Belsavel.Game.ChainLockMessage":
                return new ChainLockMessage();
            // Narrative messages, listed before the keys that carry the LimitedTimeEvents segment.
            case "Belsavel.Game.NarrativesMessage":
                return new NarrativesMessage();
            case "Belsavel.Game.MetaNarrativeMessage":
                return new MetaNarrativeMessage();
            case "Belsavel.Game.MetaNarrativeLevelMessage":
                return new MetaNarrativeLevelMessage();
            // The keys from here on carry the LimitedTimeEvents segment. The
            // GlobalEvents.DisplayNotice entries sit two levels deeper, and their keys must
            // include both extra segments.
            case "Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage":
                return new Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
            case "Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage":
                return new Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
            case "Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventListMessage":
                return new Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventListMessage();
            case "Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage":
                return new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage();
            case "Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage":
                return new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage();
            // AppItemMessage's key has no Items segment, while AppItemListMessage's does, so the
            // two resolve to classes in different namespaces.
            case "Belsavel.Game.AppItemMessage":
                return new AppItemMessage();
            case "Belsavel.Game.Items.AppItemListMessage":
                return new Belsavel.Game.Items.AppItemListMessage();
            // Both gate keys include the Gate segment.
            case "Belsavel.Game.Gate.AppGateMessage":
                return new Belsavel.Game.Gate.AppGateMessage();
            case "Belsavel.Game.Gate.AppGateListMessage":
                return new Belsavel.Game.Gate.AppGateListMessage();
            // This key sits directly under Belsavel.Game, unlike the third-party change-event keys
            // that follow.
            case "Belsavel.Game.ThirdPartyUserDataMessage":
                return new ThirdPartyUserDataMessage();
            // Change-event keys sit under Belsavel.Game.ChangeEvents, not Belsavel.Game, even though
            // these messages are created from this factory.
            case "Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage();
            // More change-event keys, all with the ChangeEvents segment, so their classes are
            // named in full.
            case "Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
            case "Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage":
                return new Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
            // Baby-related messages: user, unlocked and owned sets, meta data and the container.
            case "Belsavel.Game.UserBabyMessage":
                return new UserBabyMessage();
            case "Belsavel.Game.UnlockedBabiesMessage":
                return new UnlockedBabiesMessage();
            case "Belsavel.Game.OwnedBabiesMessage":
                return new OwnedBabiesMessage();
            case "Belsavel.Game.MetaBabyWorldMapInfoMessage":
                return new MetaBabyWorldMapInfoMessage();
            case "Belsavel.Game.MetaBabyPropertiesMessage":
                return new MetaBabyPropertiesMessage();
            case "Belsavel.Game.MetaBabyMessage":
                return new MetaBabyMessage();
            case "Belsavel.Game.BabiesMessage":
                return new BabiesMessage();
            // Notification, tile-to-prefab map and constants messages, each resolved by short
            // name.
            case "Belsavel.Game.LocalNotificationMessage":
                return new LocalNotificationMessage();
            case "Belsavel.Game.TileToPrefabMapMessage":
                return new TileToPrefabMapMessage();
            case "Belsavel.Game.ThirdPartyConstantsMessage":
                return new ThirdPartyConstantsMessage();
            case "Belsavel.Game.LocalNotificationConstantsMessage":
                return new LocalNotificationConstantsMessage();
            case "Belsavel.Game.FacebookDialogConstantsMessage":
                return new FacebookDialogConstantsMessage();
            case "Belsavel.Game.AppConstantsMessage":
                return new AppConstantsMessage();
            // The last listed key. An unlisted name falls through to the null return after the
            // switch.
            case "Belsavel.Game.AnimationsMessage":
                return new AnimationsMessage();
            }
            // Callers receive null for an unknown name and must check for it before deserializing.
            return null;
        }
    }
}
