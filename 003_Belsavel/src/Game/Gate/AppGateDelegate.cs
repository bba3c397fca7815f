/*
 * Supplies the app's rules to GateManager. Reachability and passing are worked out from puzzle
 * level progress and level data. Gem costs are prorated by friends still missing. A coroutine
 * polls every half second to present the gate dialog when the world map can show it. Viral gate
 * request gifts from the news feed are turned into friends added to the next locked gate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Levels;
using Belsavel.Gate;
using Belsavel.Puzzle;
using Belsavel.Game;
using Belsavel.Game.LegacyPlatform;

namespace Belsavel.Game.Gate
{
	public class AppGateDelegate : GateDelegate
	{
        /// <summary>
        /// Null while no checker runs, so SetupGateChecker starts at most one coroutine and
        /// DestroyGateChecker can be called when none is running.
        /// </summary>
        private CoroutineHelper _timerRoutine;

		public AppGateDelegate()
		{
		}

        public override void SetupGateChecker()
        {
            if (_timerRoutine == null)
            {
                _timerRoutine = CoroutineHelper.StartCoroutine(CanPassGateChecker());
            }
        }

        public override void DestroyGateChecker()
        {
            if (_timerRoutine != null)
            {
                _timerRoutine.Stop();
                _timerRoutine = null;
            }
        }

        /// <summary>
        /// A gate is reachable when its source level's data is an AppLevelDataMessage and any
        /// parent id is either the gate's own level or a beaten level. For example, a gate on level
        /// 40 with parents [39] becomes reachable once 39 is beaten. Empty parentIds, missing data
        /// or a null gate give false.
        /// </summary>
        public override bool CanReachGate(IGate gate)
        {
            if(gate == null)
            {
                return false;
            }

            PuzzleLevelProgressDictionary progressDictionary = PuzzleLevelProgressDictionary.Instance;
            PuzzleLevelDataDictionary dataDictionary = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance;
            AppLevelDataMessage dataMessage = dataDictionary[gate.SourceId] as AppLevelDataMessage;

            if(dataMessage == null)
            {
                return false;
            }

            List<int> parentIds = dataMessage.levelData.parentIds;

            foreach(int parentId in parentIds)
            {
                if(parentId == gate.SourceId || progressDictionary.HasBeatenLevel(parentId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the application controller exists and its world map is active,
        /// interactable and not loading, and the map is in the None or ViewViralGate state.
        /// </summary>
        private bool IsPresentableState()
        {
            WorldMapController worldMapController = null;
            if (ApplicationController.IsInstantiated())
            {
                worldMapController = ApplicationController.Instance.WorldMapController;
            }
            if (worldMapController == null)
            {
                return false;
            }

            WorldMapState state = worldMapController.stateController.CurrentState;
            return worldMapController.MapIsActive &&
                worldMapController.Interactable &&
                    !worldMapController.IsLoadingMap() &&
                        (state == WorldMapState.WorldMapStateNone ||
                        state == WorldMapState.WorldMapStateViewViralGate);
        }

        /// <summary>
        /// Loops until DestroyGateChecker stops it. Each pass takes the next locked gate and checks
        /// it with the default options, which allow time and friends but not gems, then presents
        /// the dialog in the background if the map can show it.
        /// </summary>
        private IEnumerator CanPassGateChecker()
        {
            GateManager gateManager = GateManager.Instance;
            GatePassOptions options = AppGateUtils.GetDefaultGatePassOptions();

            while (true)
            {
                IGate nextGate = gateManager.NextLockedGate();
                if (IsPresentableState() && !gateManager.HasPassedGate(nextGate) && GateManager.Instance.CanPassGate(nextGate, options))
                {
                    GateDialogViewController.Present(new GateDialogViewController(nextGate.SourceId), Belsavel.UI.ViewPresentation.Background);
                }

                yield return new WaitForSeconds(0.5f);
            }
        }

        /// <summary>
        /// A null gate counts as passed. Otherwise the gate is passed if its level is beaten or the
        /// furthest normal-world level is past it. For example, with a gate on level 40, a furthest
        /// level of 41 passes it, while a furthest level of 40 passes it only if level 40 is
        /// unlocked.
        /// </summary>
        public override bool HasPassedGate(IGate gate)
        {
            PuzzleLevelProgressDictionary progressDictionary = PuzzleLevelProgressDictionary.Instance;

            if (gate == null || progressDictionary.HasBeatenLevel(gate.SourceId))
            {
                return true;
            }

            PuzzleLevelDataDictionary dataDictionary = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance;
            int highestLevelInNormalWorld = dataDictionary.FurthestLevelInNormalWorld(progressDictionary);
            if (highestLevelInNormalWorld > gate.SourceId)
            {
                return true;
            }
            else if (highestLevelInNormalWorld == gate.SourceId)
            {
                PuzzleLevelDataDictionary levelData = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance;
                if (levelData.IsUnlocked(highestLevelInNormalWorld, PuzzleLevelProgressDictionary.Instance))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A level with any progress is never locked. Otherwise it is locked exactly when
        /// GateManager has a gate for that source id.
        /// </summary>
        public override bool IsLockedByGate(int sourceId)
        {
            PuzzleLevelProgressDictionary progressDictionary = PuzzleLevelProgressDictionary.Instance;
            if (progressDictionary.HasProgress(sourceId))
            {
                return false;
            }

            IGate gate = GateManager.Instance.GateForSourceId(sourceId);
            if (gate == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 when the gate has matured or has enough friends. The gate must otherwise be an
        /// AppGate, or the cast throws.
        /// </summary>
        public override int ProratedCostForGate(Belsavel.Gate.IGate gate)
        {
            if(Belsavel.Gate.GateUtils.IsGateMature(gate) || Belsavel.Gate.GateUtils.CanPassGateWithFriends(gate))
            {
                return 0;
            }
            else
            {
                AppGate appGate = (AppGate)gate;
                var goldPerFriend = appGate.GoldPerFriend;
                if(goldPerFriend <= 0)
                {
                    return appGate.RequiredGems;
                }

                int numFriendsCollected = Belsavel.Gate.GateUtils.FriendsCollectedForGate(gate.SourceId).Count;
                // Math.Round rounds halves to even. For example, 3 required friends with 1
                // collected at 2.5 gold each gives 5.0, which rounds to 5; 1 missing friend at 2.5
                // rounds to 2. The result is capped at RequiredGems.
                int remainingGoldNeeded = (int)Math.Round((appGate.RequiredFriends - numFriendsCollected) * goldPerFriend);
                return Math.Min(remainingGoldNeeded, appGate.RequiredGems);
            }
        }

        /// <summary>
        /// Source stays 0 when no gate is locked. A gift counts only if its item id equals the
        /// configured viral gate request item. Its sender is added as a friend only when the
        /// current gate is reachable, but the gift is collected either way.
        /// </summary>
        public override void NewsUpdated()
        {
            GateManager gateManager = GateManager.Instance;
            int source = 0;
            IGate gate = gateManager.NextLockedGate();
            if (gate != null)
            {
                source = gate.SourceId;
            }
            bool canPassGateWithFriends = gateManager.CanReachCurrentGate();

            var collectedGifts = new List<string>();
            foreach (var gift in Belsavel.Core.GameContext.News.Instance.ReceivedGifts())
            {
                if (gift.itemId == GameContextModel<AppConstantsMessage, AppConstants>.Instance.ThirdPartyConstants.viralGateRequestItemId)
                {
                    collectedGifts.Add(gift.giftId);
                    if (canPassGateWithFriends)
                    {
                        gateManager.AddFriend(gift.senderFbuid, source);
                    }
                }
            }

            // When no gift matched, nothing is removed and no change event is sent.
            if (collectedGifts.IsEmpty())
            {
                return;
            }

            // Removal happens after the scan rather than inside it, so ReceivedGifts is not
            // changed while it is being enumerated.
            foreach (var giftId in collectedGifts)
            {
                Belsavel.Core.GameContext.News.Instance.RemoveGiftById(giftId);
            }

            // The change event carries the collected gift ids together with an empty dictionary.
            var message = new Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage(collectedGifts, new Dictionary<string, int>());
            ChangeEventController.Instance.AddChangeEvent(message);
        }
	}
}
