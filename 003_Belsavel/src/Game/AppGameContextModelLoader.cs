/*
 * Wires every app-level data model into a GameContextController after the core loader has added
 * the shared ones, binding each model to a data key and a cache type. LoadModels runs in a fixed
 * order so that models which read data other models expose, such as the level, energy and item
 * models that rely on user info, come after what they read. Some models are singletons; others are
 * created here and published through a factory or locator so gate, event and membership code can
 * reach them. Models that need teardown are collected as they load, and CleanUpModels disposes
 * them before the core loader cleans up.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Gate;
using Belsavel.Items;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Game.Items;
using Belsavel.Game;
using Belsavel.Game.Gate;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.BundlePacks;
using Belsavel.Energy;
using Belsavel.Levels;
using Belsavel.Membership;
using Belsavel.Quests;
using Belsavel.Puzzle;
using Belsavel.UserStat;
using Belsavel.ReplayEvent;

namespace Belsavel.Game
{
    public class AppGameContextModelLoader : IGameContextModelLoader
    {
        /// <summary>
        /// Owns the shared models; its LoadModels runs before any app model and its CleanUpModels
        /// runs after every app model is disposed.
        /// </summary>
        private GameContextModelLoaderCore _coreLoader = new GameContextModelLoaderCore();
        /// <summary>
        /// Filled only by LoadModels, in load order. Models initialized but never added here, such
        /// as AppConstants, TutorialDictionary or Babies, are not disposed by CleanUpModels.
        /// </summary>
        private List<IDisposable> _disposableModels = new List<IDisposable>();

        public AppGameContextModelLoader()
        {
        }

        /// <summary>
        /// The order of the calls below matters: a model is initialized only after the models it
        /// reads from, and the gate setup runs after both gate models exist.
        /// </summary>
        public void LoadModels (GameContextController gameContextController)
        {
            // Core models must exist first so the app models below can find them in the
            // controller.
            _coreLoader.LoadModels(gameContextController);

            // The second argument is the data key. Several models share one key, for example
            // "UserInfo", "LevelDatas" and "Items", and each reads that same data through its own
            // type.
            AppStrings.Instance.InitGameContextModel(gameContextController, "AppStrings", CacheDataType.System, true);
            _disposableModels.Add (AppStrings.Instance);

            AppConstants.Instance.InitGameContextModel(gameContextController, "AppConstants", CacheDataType.System, false);
            AppUserInfo.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User, false);
            AppLevelDataDictionary.Instance.InitGameContextModel (gameContextController, "LevelDatas", CacheDataType.SDV, false); //depends on AppUserInfo

            TutorialDictionary.Instance.InitGameContextModel(gameContextController, "Tutorials", CacheDataType.SDV, false);


            // Shares the "UserInfo" key with AppUserInfo, which is loaded earlier, so the user
            // data it relies on is already bound.
            EnergyManager.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User, false); //energy manager is depending on sessionUser data model
            _disposableModels.Add (EnergyManager.Instance);

            AppLevelProgress.Instance.InitGameContextModel (gameContextController, "UserInfo", CacheDataType.User, false); //levels

            PuzzleLevelProgressDictionary.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User, false);
            _disposableModels.Add (PuzzleLevelProgressDictionary.Instance);

            PuzzleLevelDataDictionary.Instance.InitGameContextModel(gameContextController, "LevelDatas", CacheDataType.SDV, false);

            PuzzleUserInfo.Instance.InitGameContextModel (gameContextController, "UserInfo", CacheDataType.User, false);
            _disposableModels.Add (PuzzleUserInfo.Instance);

            SocialPlatform.Instance.InitGameContextModel(gameContextController, "SocialPlatform", CacheDataType.SDV, true);

            // The same list is registered under both IAppItem and IItem, so item lookups through
            // either interface reach one instance. NullAppItem is registered as the IAppItem null
            // object.
            var itemList = new Items.AppItemList(); // Items depend on User Info and Session User being loaded to load
            ItemFactory.RegisterItemList<IAppItem>(itemList);
            ItemFactory.RegisterItemList<IItem>(itemList);
            ItemFactory.RegisterNullObject<IAppItem>(NullAppItem.Instance);
            _disposableModels.Add (itemList);

            // Three models bind to the "Items" key: this new list and the two singleton item
            // lists. Only this list and the Game one are added for disposal; the Core list is not.
            itemList.InitGameContextModel (gameContextController, "Items", CacheDataType.SDV, false);
            Belsavel.Game.AppItemList.Instance.InitGameContextModel(gameContextController, "Items", CacheDataType.SDV, false);
            Belsavel.Core.ItemList.Instance.InitGameContextModel(gameContextController, "Items", CacheDataType.SDV, false);
            _disposableModels.Add (Belsavel.Game.AppItemList.Instance);

            ContentPackages.Instance.InitGameContextModel(gameContextController, "ContentPackages", CacheDataType.System,
                                                          false);
            _disposableModels.Add (ContentPackages.Instance);

            LevelsLeaderboard.Instance.InitGameContextModel(gameContextController, "Leaderboard", CacheDataType.System,
                                                             true);
            _disposableModels.Add (LevelsLeaderboard.Instance);

            FacebookFriendsPlayingGame.Instance.InitGameContextModel(gameContextController, "FacebookFriendsPlayingGame",  CacheDataType.User, true);
            _disposableModels.Add (FacebookFriendsPlayingGame.Instance);

            Belsavel.Core.GameContext.News.Instance.InitGameContextModel(gameContextController, "News",
                                                                       CacheDataType.System, true);
            _disposableModels.Add (Belsavel.Core.GameContext.News.Instance);

            // QuestList is not tracked for disposal, while its per-user QuestProgressDictionary
            // is.
            Belsavel.Quests.QuestList.Instance.InitGameContextModel(gameContextController, "Quests", CacheDataType.System,
                                                               false);

            QuestProgressDictionary.Instance.InitGameContextModel(gameContextController, "QuestProgress", CacheDataType.User,
                                                                false);
            _disposableModels.Add (QuestProgressDictionary.Instance);

            InstalledBinaryList.Instance.InitGameContextModel(gameContextController, "InstalledBinaryList", CacheDataType.System,
                                                              true);
            _disposableModels.Add (InstalledBinaryList.Instance);

            WorldMapVignettes.Instance.InitGameContextModel(gameContextController, "WorldMapVignettes", CacheDataType.System, true);

            BundlePacksInfo.Instance.InitGameContextModel(gameContextController, "BundlePacksInfo", CacheDataType.System, true);
            _disposableModels.Add (BundlePacksInfo.Instance);

            // None of the three baby models is added to the disposal list.
            Babies.Instance.InitGameContextModel(gameContextController, "Babies", CacheDataType.System, false);
            OwnedBabies.Instance.InitGameContextModel(gameContextController, "OwnedBabies", CacheDataType.User, true);
            UnlockedBabies.Instance.InitGameContextModel(gameContextController, "UnlockedBabies", CacheDataType.User, true);

            Worlds.Instance.InitGameContextModel(gameContextController, "Worlds", CacheDataType.SDV, false);
            _disposableModels.Add (Worlds.Instance);

            Narratives.Instance.InitGameContextModel(gameContextController, "Narratives", CacheDataType.System, false);

            EndGameBundles.EndGameBundleDictionary.Instance.InitGameContextModel(gameContextController, "EndGameBundles", CacheDataType.SDV, true);
            _disposableModels.Add (EndGameBundles.EndGameBundleDictionary.Instance);

            OutOfEnergyPromotions.Instance.InitGameContextModel(gameContextController, "OutOfEnergyPromoGameList", CacheDataType.System, true);
            _disposableModels.Add (OutOfEnergyPromotions.Instance);

            ReplayEventProgressLeaderboard.Instance.InitGameContextModel(gameContextController, "ReplayEventProgressLeaderboard", CacheDataType.System, true);
            _disposableModels.Add (ReplayEventProgressLeaderboard.Instance);

            UserReplayEventLeaderboardInfo.Instance.InitGameContextModel(gameContextController, "UserReplayEventLeaderboardInfo", CacheDataType.System, true);
            _disposableModels.Add (UserReplayEventLeaderboardInfo.Instance);

            AppUserStats.Instance.InitGameContextModel(gameContextController, "UserStats", CacheDataType.User, false);

            Belsavel.LimitedTimeEvents.LimitedTimeEventProgressDictionary.Instance.InitGameContextModel(gameContextController, "EventProgress", CacheDataType.User, true);
            _disposableModels.Add (Belsavel.LimitedTimeEvents.LimitedTimeEventProgressDictionary.Instance);

            KingOfTheHillEventProgressDictionary.Instance.InitGameContextModel(gameContextController, "KingOfTheHillEventProgress", CacheDataType.User, true);
            KingOfTheHillBracketDictionary.Instance.InitGameContextModel(gameContextController, "KingOfTheHillBracket", CacheDataType.User, true);
            KingOfTheHillLeaderboard.Instance.InitGameContextModel(gameContextController, "KingOfTheHillLeaderboard", CacheDataType.System, true);

            Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressDictionary.Instance.InitGameContextModel(gameContextController, "GlobalEventProgress", CacheDataType.System, true);
            Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboard.Instance.InitGameContextModel(gameContextController, "GlobalEventLeaderboard", CacheDataType.System, true);

            // The rewards model is created and initialized first, then handed to
            // GlobalEventRewardsLocator, so code that reads the locator gets an instance that is
            // already bound to its data.
            var globalEventRewards = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewards();
            globalEventRewards.InitGameContextModel(gameContextController, "GlobalEventRewards", CacheDataType.System, true);
            _disposableModels.Add (globalEventRewards);
            Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsLocator.SetGlobalEventRewards(globalEventRewards);

            // Unlike the rewards model above, the gate progress dictionary is published to its
            // factory before it is initialized.
            var gateProgressDictionary = new GateProgressDictionary();
            GateProgressDictionaryFactory.SetGateProgressDictionary(gateProgressDictionary);
            gateProgressDictionary.InitGameContextModel(gameContextController, "GateProgressList", CacheDataType.System, true);
            _disposableModels.Add (gateProgressDictionary);

            // The AppGateDictionary constructor registers itself with GateDictionaryFactory, so it
            // is published at this point. GateManager gets the app delegate only after both gate
            // models are initialized, and the gate timer is set up after that.
            var gateDictionary = new AppGateDictionary();
            gateDictionary.InitGameContextModel(gameContextController, "AppGateList", CacheDataType.System, true);
            _disposableModels.Add (gateDictionary);
            GateManager.Instance.SetupWithDelegate(new AppGateDelegate());
            GateManager.Instance.SetupGateTimerIfNecessary();

            // The event, replay and ad models below are local instances, so the disposal list is
            // the only reference this class keeps to them.
            var limitedTimeEventList = new AppLimitedTimeEventList();
            limitedTimeEventList.InitGameContextModel(gameContextController, "AppLimitedTimeEventList", CacheDataType.System, true);
            _disposableModels.Add (limitedTimeEventList);

            var replayEventDictionary = new ReplayEventDictionary();
            replayEventDictionary.InitGameContextModel(gameContextController, "ReplayEvents", CacheDataType.System, true);
            _disposableModels.Add (replayEventDictionary);

            var replayEventProgressDictionary = new ReplayEventProgressDictionary();
            replayEventProgressDictionary.InitGameContextModel(gameContextController, "ReplayEventProgress", CacheDataType.User, true);
            _disposableModels.Add (replayEventProgressDictionary);

            var rewardedVideoAdsConfig = new Belsavel.RewardedVideoAds.RewardedVideoAdsConfig();
            rewardedVideoAdsConfig.InitGameContextModel(gameContextController, "RewardedVideoAdsConfig", CacheDataType.System, true);
            _disposableModels.Add (rewardedVideoAdsConfig);

            var rewardedVideoAdsUserViews = new Belsavel.RewardedVideoAds.RewardedVideoAdsUserViews();
            rewardedVideoAdsUserViews.InitGameContextModel(gameContextController, "RewardedVideoAdsUserViews", CacheDataType.User, true);
            _disposableModels.Add (rewardedVideoAdsUserViews);

            // Bound with false as its last argument, while the two membership models below pass
            // true.
            var boostSaleManager = new BoostSaleManager();
            boostSaleManager.InitGameContextModel(gameContextController, "BoostSalePackageList", CacheDataType.System,
                                                  false);
            _disposableModels.Add(boostSaleManager);

            // The package list and the user membership info are not tracked themselves. They are
            // passed into MembershipPackageManager together with the shared constants, and only
            // that manager is published and tracked.
            var membershipPackageList = new MembershipPackageList();
            membershipPackageList.InitGameContextModel(gameContextController, "MembershipPackageList",
                                                       CacheDataType.System, true);

            var userMembershipInfo = new UserMembershipInfo();
            userMembershipInfo.InitGameContextModel(gameContextController, "UserMembershipList", CacheDataType.User,
                                                    true);

            var membershipPackageManager = new MembershipPackageManager(membershipPackageList, userMembershipInfo, Belsavel.Core.AppConstants.SharedConstants.Instance);
            MembershipPackageManagerFactory.SetMembershipPackageManager(membershipPackageManager);
            _disposableModels.Add (membershipPackageManager);
        }

        /// <summary>
        /// Disposes the tracked models in the order they were added, then cleans up the core
        /// models. This is the reverse of LoadModels, where the core models come first.
        /// </summary>
        public void CleanUpModels()
        {
            for (int i = 0 ; i < _disposableModels.Count; i++)
            {
                _disposableModels[i].Dispose();
            }

            _coreLoader.CleanUpModels();
        }
    }
}
