/*
 * Connects the King of the Hill event to the game. It reacts to event end, user change and king
 * change, builds reward lists, decides on and starts the event tutorials, stores lifetime points
 * in user stats, and settles a level the player left by backgrounding the app. The constructor
 * subscribes to three static events and Dispose removes them, so each instance must be disposed
 * before it is replaced; HandleUserChanged does this and configures the manager with a fresh
 * instance. TrackApplicationPause saves the level id, moves made and moves left to PlayerPrefs on
 * pause. CheckUserMultitaskQuitDuringPlay later reads that record, clears it and acts on it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.SocialSignOn;
using Belsavel.Game;
using Belsavel.Game.PlayerData;
using Belsavel.Game.UI;
using Belsavel.Game.ChangeEvents;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Net;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.KingOfTheHill;
using Belsavel.UI;
using Belsavel.Unity;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.UserStat;
using Belsavel.Game.Rewards;
using Belsavel.Levels;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill {
    public class AppKingOfTheHillEventDelegate : IKingOfTheHillEventDelegate, IDisposable {
        /// <summary>
        /// PlayerPrefs key for a "levelId,movesMade,movesLeft" record of a paused King of the Hill
        /// level; an empty string means nothing is pending.
        /// </summary>
        private const string KOH_PAUSED_DATA = "kohPausedData";
        /// <summary>
        /// Created on the first event end seen during a game and reused for every later one.
        /// </summary>
        private AppMessageViewController _expiredInterruptController;

        public AppKingOfTheHillEventDelegate() {
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleOnLimitedTimeEventEnded;
            SocialSignOnManager.OnDidChangeUserFromSocialSignIn += HandleUserChanged;
            KingOfTheHillEventManager.OnCurrentKingChanged += HandleCurrentKingChanged;
        }

        public void Dispose() {
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleOnLimitedTimeEventEnded;
            SocialSignOnManager.OnDidChangeUserFromSocialSignIn -= HandleUserChanged;
            KingOfTheHillEventManager.OnCurrentKingChanged -= HandleCurrentKingChanged;
        }

        private void HandleUserDethroned() {
            // Only acts when the map is showing the event's world, and then moves the current-node
            // view to the first level of that world.
            if (ApplicationController.Instance.WorldMapController.CurrentWorldId == KingOfTheHillEventManager.Instance.GetCurrentEventProgress().WorldId) {
                var levelId = Worlds.Instance.LevelIdsInWorld(ApplicationController.Instance.WorldMapController.CurrentWorldId)[0];
                ApplicationController.Instance.WorldMapController.ShowCurrentLevelNode(levelId);
            }
        }

        private void HandleUserChanged() {
            // The old instance unsubscribes before the manager gets a new one, so no handler is
            // left attached twice after a user switch.
            Dispose();
            KingOfTheHillEventManager.Instance.Configure(new AppKingOfTheHillEventDelegate());
        }

        private void HandleOnLimitedTimeEventEnded(int eventId) {
            // IsInstantiated is checked first, so an event that ends before the application
            // controller exists is ignored without touching Instance.
            bool inGame = ApplicationController.IsInstantiated() && ApplicationController.Instance.IsCurrentState("Game");
            if(inGame) {
                if(AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(eventId)) {
                    if(_expiredInterruptController == null) {
                        var kohEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
                        // The dialog's closing action is KickUserFromLevel. The cast expects the
                        // factory to return a SpecialWorldEvent for this id.
                        _expiredInterruptController = new AppMessageViewController(kohEvent.KohEventEndImageName, AppStrings.Instance.StringForKey("KOH_EVENT_END_IN_MID:HEADERTEXT"), 
                            AppStrings.Instance.StringForKey("KOH_EVENT_END_IN_MID:BODYTEXT"), "KOHEventEndinMidDialog", null, null, KickUserFromLevel);
                    }
                    // The dialog is presented on each matching event end, whether its controller
                    // was just built or reused.
                    AppMessageViewController.Present(_expiredInterruptController, ViewPresentation.Immediate);
                }
            }
        }

        private void KickUserFromLevel() {

            // The state is checked again when the dialog closes, so a player who already left the
            // game is not moved or logged.
            if (ApplicationController.Instance.IsCurrentState("Game")) {
                AppGameController.Instance.UpdateUserAfterGame(false);
                ApplicationController.Instance.TransitionToMap(AppGameController.Instance.CurrentLevelId, UserInfo.Instance.Level, false, false, false);

                // Progress, bracket and rank are read after the transition and sent with the
                // booted-out log, together with the player's current points.
                KingOfTheHillEventProgress koh = KingOfTheHillEventManager.Instance.GetCurrentEventProgress();
                var bracketId = KingOfTheHillEventManager.Instance.GetCurrentBracketId();
                var rank = KingOfTheHillLeaderboard.Instance.BucketRankForUser(UserInfo.Instance.Id);

                KingOfTheHillTracker.LogKingOfTheHill("KohEventEndBootedOut", "PlayerBootedOutDialog", -1, "Click", bracketId, rank,
                    koh.Points, 0, string.Empty);
            }
        }

        private void HandleCurrentKingChanged(KingOfTheHillBracket bracket) {
            // Any king change that leaves another user on the throne is handled as a dethronement,
            // even if this user was not the previous king.
            if (bracket.CurrentKingUserInfo.UserId != UserInfo.Instance.Id) {
                HandleUserDethroned();
            }
        }

        public List<IReward> CreateItemRewardList(Puzzle.PuzzleItemRewardListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null) {
            // ConvertAll with an identity lambda turns the factory's list into a List<IReward>;
            // applyItemRewards and multipliers are passed through unchanged.
            return AppRewardFactory.GetRewardsForRewardListMessage(rewardMessage, applyItemRewards, multipliers).ConvertAll<IReward>(x => x);
        }

        public void HandleEnthronementError() {
            KingOfTheHillDisconnectViewController.Present(new KingOfTheHillDisconnectViewController(), ViewPresentation.Background);
        }

        /////// PRE LEVEL EVENT TUTORIAL CODE ////////
        private bool IsUserEligibleForKingOfTheHillEvent() {
            // Eligible only when a King of the Hill event is active, the active event the user
            // qualifies for is that kind of event, and it is enabled for the user's level; in
            // every other case the result is false.
            if (AppLimitedTimeEventUtil.IsKingOfTheHillEventActive()) {
                var activeLimitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor();
                if (activeLimitedTimeEvent != null && AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(activeLimitedTimeEvent.EventId)) {
                    return LimitedTimeEventManagerLocator.GetManager().EventEnabledForCurrentUserLevel(activeLimitedTimeEvent);
                }
            }
            return false;
        }

        private int KingOfTheHillWorldMapTutorialIdToPlay() {
            // Returns 0, the "nothing to play" value, when the user is not eligible, the tutorial
            // id has no entry, another tutorial is running, or this one was already completed.
            // Callers treat any positive id as playable.
            if (IsUserEligibleForKingOfTheHillEvent()) {
                var tutorialId = AppConstants.Instance.KingOfTheHillWorldMapTutorialId;
                TutorialMessage tutorial = TutorialDictionary.Instance[tutorialId];
                if (tutorial != null && !Tutorial.Instance.InTutorial && !PuzzleUserInfo.Instance.HasCompletedTutorial(tutorialId)) {
                    return tutorialId;
                }
            }

            return 0;
        }

        private int KingOfTheHillSpecialWorldTutorialIdToPlay() {
            if (IsUserEligibleForKingOfTheHillEvent()) {
                // Same checks as the world map version, but using the special-world tutorial id.
                var tutorialId = AppConstants.Instance.KingOfTheHillSpecialWorldTutorialId;
                TutorialMessage tutorial = TutorialDictionary.Instance[tutorialId];
                if (tutorial != null && !Tutorial.Instance.InTutorial && !PuzzleUserInfo.Instance.HasCompletedTutorial(tutorialId)) {
                    return tutorialId;
                }
            }

            return 0;
        }
       
        public bool ShouldShowKingOfTheHillWorldMapTutorial() {
            // Both Should methods test IsInSpecialWorld with opposite results, so in a single
            // check at most one of them is true.
            return AppLimitedTimeEventUtil.IsKingOfTheHillEventActive() && !AppLimitedTimeEventUtil.IsInSpecialWorld() &&
                KingOfTheHillWorldMapTutorialIdToPlay() > 0;
        }

        public bool ShouldShowKingOfTheHillSpecialWorldTutorial() {
            return AppLimitedTimeEventUtil.IsKingOfTheHillEventActive() && AppLimitedTimeEventUtil.IsInSpecialWorld() &&
                KingOfTheHillSpecialWorldTutorialIdToPlay() > 0;
        }

        public void ShowKingOfTheHillWorldMapTutorialIfNecessary() {
            if(ShouldShowKingOfTheHillWorldMapTutorial()) {
                // The id is looked up again because the Should check returns only a bool.
                // Rechecking for a positive value keeps a zero id from starting a tutorial.
                var tutorialId = KingOfTheHillWorldMapTutorialIdToPlay();
                if (tutorialId > 0) {
                    Tutorial.Instance.InitializeWorldMapTutorial(tutorialId);
                    ViewPresentationManager.Instance.PushUnique<ILimitedTimeEventManager>(StartKingOfTheHillEventTutorial, ViewPresentation.Background);
                }
            }
        }

        public void ShowKingOfTheHillSpecialWorldTutorialIfNecessary() {
            if (ShouldShowKingOfTheHillSpecialWorldTutorial()) {
                var tutorialId = KingOfTheHillSpecialWorldTutorialIdToPlay();
                if (tutorialId > 0) {
                    // Both tutorials are set up as world map tutorials and share the same start
                    // and completion handlers.
                    Tutorial.Instance.InitializeWorldMapTutorial(tutorialId);
                    ViewPresentationManager.Instance.PushUnique<ILimitedTimeEventManager>(StartKingOfTheHillEventTutorial, ViewPresentation.Background);
                }
            }
        }

        private void StartKingOfTheHillEventTutorial() {
            Tutorial.Instance.StartTutorial();
            // The finish handler is attached on each start and detaches itself, so each run
            // restarts the world map state machine once.
            Tutorial.OnTutorialFinish += HandleKingOfTheHillEventTutorialCompleted;

            if(ViewPresentationManager.Instance != null) {
                // The queued start entry is removed once the tutorial has begun. The null check
                // skips the removal when no presentation manager exists.
                ViewPresentationManager.Instance.Remove(StartKingOfTheHillEventTutorial);
            }
        }

        private void HandleKingOfTheHillEventTutorialCompleted() {
            Tutorial.OnTutorialFinish -= HandleKingOfTheHillEventTutorialCompleted;
            ApplicationController.Instance.StartWorldMapStateMachine();
        }

        ////// User Lifetime Points ///////
        public int GetUserLifetimePoints() {
            // The getter and setter share the KingOfTheHillUserLifetimePoints stat key, and the
            // getter casts the stored value to int.
            return (int)AppUserStats.Instance.ValueForKey("KingOfTheHillUserLifetimePoints");
        }

        public void SetUserLifetimePoints(int lifetimePoints) {
            AppUserStats.Instance.SetValueForKey(lifetimePoints, "KingOfTheHillUserLifetimePoints");
        }

        public bool IsKingOfTheHillEvent(ILimitedTimeEvent myEvent) {
            return AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(myEvent.EventId);
        }

        private void ClearProgressForKingOfTheHillWorld(int worldId) {
            // Deletes saved progress for every level in the given world, so that world starts over
            // from no progress.
            var levelIds = Worlds.Instance.LevelIdsInWorld(worldId);
            for(int i = 0; i < levelIds.Length; i++) {
                PuzzleLevelProgressDictionary.Instance.DeleteLevelProgressForLevel(levelIds[i]);
            }
        }

        private void SendFinishLevelChangeEventMessage(int levelId, int movesMade) {
            var message = new FinishLevelChangeEventMessage();
            message.levelNumber = (int)levelId;

            message.movesMade = movesMade;

            // movesMade 0 means nothing was played, so stars become -1 and leftGameEarly keeps its
            // default. Any positive count marks an early exit. Example: "12,0,20" sends stars -1,
            // and "12,5,3" sends leftGameEarly true.
            if (movesMade == 0) {
                message.stars = -1;
            }
            
            if(movesMade > 0) {
                message.leftGameEarly = true;
            }

            ChangeEventController.Instance.AddChangeEvent(message);
        }

        public void CheckUserMultitaskQuitDuringPlay() {
            string lastPausedData = UnityEngine.PlayerPrefs.GetString(KOH_PAUSED_DATA);
            var kohEventProgress = KingOfTheHillEventManager.Instance.GetCurrentEventProgress();
            // Runs only when quit tracking is on, a paused record exists and event progress
            // exists; otherwise the record stays in PlayerPrefs.
            if (AppConstants.SharedConstants.Instance.trackUserApplicationQuitEnabled && !string.IsNullOrEmpty(lastPausedData) && kohEventProgress != null) {
                // Fields are read in the order TrackApplicationPause writes them: levelId,
                // movesMade, movesLeft.
                string[] splitData = lastPausedData.Split(',');
                int levelId = int.Parse(splitData[0]);
                int movesMade = int.Parse(splitData[1]);
                int movesLeft = int.Parse(splitData[2]);

                UnityEngine.PlayerPrefs.SetString(KOH_PAUSED_DATA, string.Empty); // clear PlayerPrefs so that we dont check on instance multiple game main screen transitions

                // No cheating allowed
                if (movesMade > 0 && movesLeft > AppConstants.SharedConstants.Instance.trackUserApplicationQuitMovesLeft) {
                    // We do not clear the cached values if someone lies in the client side about moves made
                    return;
                }
                else if (movesMade == 0) {
                    // Nothing was played, so the energy paid to enter is refunded: the level's
                    // energyCost when its data exists, otherwise 1.
                    var energy = 1;
                    if (PuzzleLevelDataDictionary.Instance.LevelDataExists(levelId)) {
                        energy = (int)PuzzleLevelDataDictionary.Instance[levelId].LevelData.LevelData.energyCost;
                    }
                    Energy.EnergyManager.Instance.AddToEnergy((int)energy);
                }
                else {
                    // A quit with moves made and few enough moves left ends here. Event world
                    // progress is wiped, then levels are unlocked again from level data. Example:
                    // with a limit of 5, movesMade 8 and movesLeft 3 reach this branch, while
                    // movesLeft 7 takes the early return, which also drops the already cleared
                    // record.
                    ClearProgressForKingOfTheHillWorld(kohEventProgress.WorldId);

                    PuzzleLevelProgressDictionary.Instance.UnlockLevels(PuzzleLevelDataDictionary.Instance);
                }
                // The refund path and the wipe path both report the level as finished; the early
                // return sends no message.
                SendFinishLevelChangeEventMessage(levelId, movesMade);
            }
        }

        public void TrackApplicationPause(bool pause) {
            // Nothing is tracked unless both controllers exist.
            if (!ApplicationController.IsInstantiated() || !AppGameController.IsInstantiated()) {
                return;
            }

            var puzzleGame = AppGameController.Instance.PuzzleGame;
            // Only King of the Hill levels in the Game state with a live puzzle game are tracked.
            if (ApplicationController.Instance.IsCurrentState("Game") && puzzleGame != null && AppLimitedTimeEventUtil.IsKingOfTheHillLevelByLevelId(puzzleGame.levelData.levelData.levelId)) {
                if (pause) {
                    if (AppConstants.SharedConstants.Instance.trackUserApplicationQuitEnabled) {
                        // This comma-joined format must stay in step with the parsing in
                        // CheckUserMultitaskQuitDuringPlay.
                        UnityEngine.PlayerPrefs.SetString(KOH_PAUSED_DATA, puzzleGame.levelData.levelData.levelId.ToString() + "," + puzzleGame.movesMade.ToString() + "," + puzzleGame.movesLeft.ToString());
                    }
                    long movesLeft = puzzleGame.movesLeft;
                    var bracketId = KingOfTheHillEventManager.Instance.GetCurrentBracketId();
                    KingOfTheHillTracker.LogKingOfTheHill("KohMultitaskMidLevel", "Multitask", -1, "Multitask", bracketId, 0, 0, movesLeft, "paused");
                }
                else {
                    if (AppConstants.SharedConstants.Instance.trackUserApplicationQuitEnabled) {
                        // Resuming clears the record, so only a pause with no later resume leaves
                        // data for the next check.
                        UnityEngine.PlayerPrefs.SetString(KOH_PAUSED_DATA, string.Empty);
                    }
                    var bracketId2 = KingOfTheHillEventManager.Instance.GetCurrentBracketId();
                    KingOfTheHillTracker.LogKingOfTheHill("KohMultitaskMidLevel", "Multitask", -1, "Multitask", bracketId2, 0, 0, 0, "unpaused");
                }
            }
        }
    }
}
