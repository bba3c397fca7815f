/*
 * Base class for one tutorial step, plus a static hub of UI and gameplay events. Other code calls
 * the static On and Start methods to raise events that steps subscribe to. A concrete step builds
 * itself from a protobuf message, enters and exits with the board, and overrides the Valid checks
 * it cares about. ActionCompleted hands control to Tutorial.Transition.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game 
{
    public abstract class TutorialAction
    {
        #region Events
        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check even with no
        /// subscribers; being static, subscriptions outlive any one step and stay until removed.
        /// </summary>
        public static event Action SwapMade = () => {};
        public static event Action DialogClosed = () => {};
        public static event Action BoostSelected = () => {};
        public static event Action<IBoost> BoostUsedOnSlot  = (boostUsal) => {};
        public static event Action CollectionAnimationFinished = () => {};
        public static event Action PlayCollectionAnimation = () => {};
        public static event Action CollectionButtonPressed = () => {};
        public static event Action CloseDialog = () => {};

        /// <summary>
        /// Each raiser invokes the handlers synchronously on the caller's thread, in subscription
        /// order.
        /// </summary>
        public static void OnSwapMade()
        {
            SwapMade();
        }

        public static void OnDialogClosed()
        {
            DialogClosed();
        }

        public static void OnBoostSelected()
        {
            BoostSelected();
        }

        public static void OnBoostUsedOnSlot(IBoost boostUsed)
        {
            BoostUsedOnSlot(boostUsed);
        }

        public static void OnCollectionAnimationFinished()
        {
            CollectionAnimationFinished();
        }

        public static void StartCollectionAnimation()
        {
            PlayCollectionAnimation();
        }

        public static void OnCollectionButtonPressed()
        {
            CollectionButtonPressed();
        }

        public static void StartCloseDialog()
        {
            CloseDialog();
        }

        public static event Action ReplayTokensButtonPressed = () => {};
        public static event Action ReplayEventLeaderboardButtonPressed = () => {};
        public static event Action KingOfTheHillWorldHUDButtonPressed = () => {};
        public static event Action LevelNodePressed = () => {};
        public static event Action ReplayEventNameChangeComplete = () => {};
        public static event Action KingOfTheHillEventNameChangeComplete = () => {};
        public static event Action FreeReplayTokensGiven = () => {};

        public static void OnReplayTokensButtonPressed() { ReplayTokensButtonPressed(); }
        public static void OnReplayEventLeaderboardButtonPressed() { ReplayEventLeaderboardButtonPressed(); }
        /// <summary>
        /// Raises KingOfTheHillWorldHUDButtonPressed; the method name and the event name differ.
        /// </summary>
        public static void OnKingOfTheHillEventHUDButtonPressed() { KingOfTheHillWorldHUDButtonPressed(); }
        public static void OnLevelNodePressed() { LevelNodePressed(); }
        public static void OnReplayEventNameChangeComplete() { ReplayEventNameChangeComplete(); }
        public static void OnKingOfTheHillEventNameChangeComplete() { KingOfTheHillEventNameChangeComplete(); }
        public static void OnFreeReplayTokensGiven() { FreeReplayTokensGiven(); }

        /// <summary>
        /// Raises FreeReplayTokensGiven through OnFreeReplayTokensGiven.
        /// </summary>
        public static void StartReplayEventFreeTokensAnimation(int tokenCount)
        {
            OnFreeReplayTokensGiven();
        }
        #endregion

        public abstract void SetupWithMessage(ProtobufMessage message);
        /// <summary>
        /// Every Valid check defaults to false, so a step rejects that kind of input unless it
        /// overrides the check.
        /// </summary>
        public virtual bool ValidTouch(TileSlot slot) { return false; }
        public virtual bool ValidMove(TileSlot[] tileSlotsSwapped) { return false; }
        public virtual bool ValidBoostSelected(BonusType bonusType) { return false; }
        public virtual bool ValidBoostSlotSelected(TileSlot slot) { return false; }

        public abstract void OnStepEnter(AppPuzzleBoard board);
        public abstract void OnStepExit(AppPuzzleBoard board);
        public abstract void CleanUp();

        public abstract TutorialActionType ActionType();

        /// <summary>
        /// A subclass that overrides this skips the transition unless it calls the base method.
        /// </summary>
        public virtual void ActionCompleted()
        {
            Tutorial.Transition ();
        }
    }
}
