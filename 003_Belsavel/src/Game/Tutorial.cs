using System;
using System.Collections.Generic;
using Belsavel.Puzzle;
using UnityEngine;
using System.Collections;
using Belsavel.Core;

namespace Belsavel.Game 
{
    /// <summary>
    /// Runs the tutorial one step at a time through a single reused TutorialStep whose stepMessage
    /// is swapped for each step. Initialize must run before the query methods, which call into that
    /// step.
    /// </summary>
    public class Tutorial : Singleton<Tutorial>
    {
		/// <summary>
		/// -1 means no step has been shown yet, so the first GoToNextStep lands on index 0.
		/// </summary>
		private int _currentStepIndex = -1;
		
        public TutorialMessage tutorialMessage;
        public bool InTutorial { get; private set; }

        /// <summary>
        /// The id under which the Tutorials model holds the running tutorial; 0 when it holds none.
        /// </summary>
        public int TutorialId { get; private set; }

        private List<TutorialStepMessage> _steps;
        private AppPuzzleBoard board;
        private GameObject _currentStepObject;
        private TutorialStep _currentStep;

        public Tutorial()
        {
        }

        #region Actions
        /// <summary>
        /// Starting each event with an empty handler lets it be raised with no subscribers without
        /// a null check.
        /// </summary>
        static event Action OnTransition = () => {};

        public static void Transition()
        {
            OnTransition();
        }

        static event Action<IBoost> OnTransitionAfterBoost = (boost) => {};

        public static void TransitionOnBoostUsed(IBoost boostUsed)
        {
            OnTransitionAfterBoost(boostUsed);
        }

        public static event Action OnTutorialFinish = () => {};
        #endregion

        public void Initialize(AppPuzzleBoard board_, TutorialMessage tutorialMessage_, List<TutorialStepMessage> steps_)
        {
            // The step holder is created once; a later Initialize reuses it and clears the old
            // tutorial state instead.
            if (_currentStepObject == null)
            {
                _currentStepObject = new GameObject("Current Step");
                _currentStepObject.transform.SetParent (transform, false);

                _currentStep = new TutorialStep();
                _currentStep.parentGameObject = _currentStepObject;
            }
            else
            {
                // Clean up in case we have old data
                CleanUp ();
            }

			board = board_;
			_currentStepIndex = -1;
            tutorialMessage = tutorialMessage_;
			_steps = steps_;
			TutorialId = TutorialDictionary.Instance.IdOf(tutorialMessage_);

            for (int i = 0; i < tutorialMessage_.itemIds.Count; ++i)
            {
                int itemId = tutorialMessage_.itemIds[i];

                // Item ids with no matching boost are skipped; each other id adds one copy of its
                // boost.
                var boost = BoostController.Instance.GetBoostForItemId(itemId);
                if (boost == null)
                    continue;

                BoostController.Instance.AddBoost(boost, 1, true);

                // Pre-game automatic boosts are also selected for use, so they are already chosen
                // when the puzzle starts.
                if (boost.GetUseMethod() == UseMethod.UseMethodPreGameAutomatic)
                    BoostController.Instance.SelectPreGameBoostForUse(boost);
            }

            // Force puzzle to update itself since we have added boosts
            AppGameController.TriggerPuzzleGameUpdated();

            InTutorial = true;
            // Unsubscribing first keeps exactly one handler even if Initialize runs twice. Two
            // handlers would advance two steps per transition.
            RemoveListeners ();
            Tutorial.OnTransition += GoToNextStep;
            Tutorial.OnTransitionAfterBoost += GoToNextStepAfterBoost;
        }

		// Ends the tutorial at once, as when its last step completes.
		public void CleanUpAndFinish()
		{
			CleanUp();
			RecordCompletion();
			Tutorial.OnTutorialFinish();
		}

		/// <summary>
		/// A finished tutorial goes into the player's completed tutorials, here and on the server.
		/// </summary>
		private void RecordCompletion()
		{
			if (TutorialId > 0 && !PuzzleUserInfo.Instance.HasCompletedTutorial(TutorialId))
			{
				PuzzleUserInfo.Instance.CompleteTutorial(TutorialId);
				Singleton<Core.ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(new Belsavel.Tutorials.TutorialCompletedChangeEventMessage(TutorialId));
			}
		}

		// The level node a world map step points at: the first replay level of the running event, or -1.
		public int LevelNodeToHighlight()
		{
			var levels = Belsavel.ReplayEvent.ReplayEventManager.Instance.CurrentReplayLevels;
			return levels != null && levels.Count > 0 ? levels[0] : -1;
		}

		// A tutorial run on the world map: no board, the message's world map steps.
		public void InitializeWorldMapTutorial(int tutorialId)
		{
			TutorialMessage message = TutorialDictionary.Instance[tutorialId];
			Initialize(null, message, message.worldMapSteps);
		}

		/// <summary>
		/// Cleans up the tutorial fully so the next tutorial can start from a fresh state.
		/// </summary>
		public void CleanUp()
		{
			InTutorial = false;

			if (BoostController.Instance != null)
			{
				// Clean up tutorial boosts
				BoostController.Instance.ClearFreeBoosts();
			}

            if (_currentStepObject != null)
            {
                _currentStepObject.DestroyAllChildren ();
            }

            // Clean up current step
            if (_currentStep != null) 
            {
                _currentStep.CleanUp ();
            }

            RemoveListeners ();
            // Stopping by name only affects coroutines started by name, which is how both are
            // started here.
            StopCoroutine ("ShowStepAfterDelayInternal");
            StopCoroutine ("GoToNextStepAfterDelay");
		}
        
        // Queries tutorial for any preconditions to changing the power up UI
        // Used to handle updating UI when preparing for a tutorial
        public TileSlotMessage PreGamePowerUpSlot(int itemId)
        {
            if (InTutorial && tutorialMessage.itemIds.Contains(itemId))
                return tutorialMessage.preGamePowerUpSlot;

            return null;   
        }

        public void RemoveListeners()
        {
            Tutorial.OnTransition -= GoToNextStep;
            Tutorial.OnTransitionAfterBoost -= GoToNextStepAfterBoost;
        }

        public bool BlockInput()
        {
            return _currentStep.BlockInput();
        }

        // MARK: Step Validity checks

        public bool ValidTouch(TileSlot slot)
        {
            return _currentStep.ValidTouch(slot);
        }

        public bool ValidMove(TileSlot[] tileSlotsSwapped)
        {
            return _currentStep.ValidMove(tileSlotsSwapped);
        }

        public bool ValidBoostSelected(BonusType bonusType)
        {
            return _currentStep.ValidBoostSelected(bonusType);
        }

        public bool ValidBoostSlotSelected(TileSlot slot)
        {
            return _currentStep.ValidBoostSlotSelected(slot);
        }
        
        public void ReloadCurrentStep() {
            // There is no step to reload before the first Initialize.
            if (_currentStep == null) {
                return;
            }
            
            // Exit runs before enter so the listener added in OnStepEnter is not registered twice.
            _currentStep.OnStepExit (board);
            _currentStep.OnStepEnter (board);
        }

        private void GoToNextStepAfterBoost(IBoost boost)
        {
            GoToNextStep();
        }

		/// <summary>
		/// Starts the tutorial by moving to its first step.
		/// </summary>
        public void StartTutorial()
        {
            GoToNextStep();
        }

        private void GoToNextStep()
        {
            // Delay should always be cancelled if we click through before the delay is elapsed
            StopCoroutine("GoToNextStepAfterDelay");
            StopCoroutine("ShowStepAfterDelayInternal");

            // Call exit on the current step
            if (_currentStep != null)
            {
                // The step being left exits before the index moves, so it drops its own listeners.
                _currentStep.OnStepExit (board);
            }

            // Move to next step
            ++_currentStepIndex;

            // Currently we only show one step at a time
            if (_currentStepIndex < _steps.Count)
            {
                ShowStepAfterDelay();
            }
            else
            {
                // Tutorial complete, set InTutorial to false
                InTutorial = false;

                RecordCompletion();
                Tutorial.OnTutorialFinish();
            }
        }

        private void ShowStepAfterDelay()
        {
            StartCoroutine("ShowStepAfterDelayInternal");
        }

        private IEnumerator ShowStepAfterDelayInternal()
        {
            // Add additional delay if this is not the first step of the tutorial
            float delay = _steps [_currentStepIndex].stepDelay;
            // Steps after the first wait an extra half second. With stepDelay 1.0, step 0 waits
            // 1.0 s and later steps wait 1.5 s.
            if (_currentStepIndex > 0)
                delay += 0.5f;

            yield return new WaitForSeconds(delay);
            // The message is set only after the delay, so queries made during the wait still see
            // the previous step's message.
            _currentStep.stepMessage = _steps[_currentStepIndex];
            _currentStep.OnStepEnter(board);

            // If we have an inter-dialog delay, advance to the next step after that amount
            if (_steps [_currentStepIndex].interDialogDelay > 0f)
                StartCoroutine ("GoToNextStepAfterDelay");
        }

        private IEnumerator GoToNextStepAfterDelay()
        {
            // This acts as an optional additional delay between this step and the next
            yield return new WaitForSeconds(_steps [_currentStepIndex].interDialogDelay);
            GoToNextStep();
        }

        public bool ShowingTutorialDialog()
        {
            if (_currentStep == null)
            {
                return false;
            }
            
            return _currentStep.stepMessage.components.types.Contains (TutorialComponentType.Dialog);
        }

        public bool ShouldCleanUpOnExitGame()
        {
            // Once the index reaches _steps.Count the tutorial is over, and indexing would be out
            // of range.
            if (InTutorial && _currentStepIndex >= 0 && _currentStepIndex < _steps.Count)
            {
                var step = _steps [_currentStepIndex];
                // For map-only actions the tutorial stays alive when leaving the game.
                if (TutorialStep.ActionIsMapOnly (step.action.actionType))
                {
                    // Do not clean up, we are going to the map still to show tutorial mission progress
                    return false;
                }
            }

            return true;
        }
    }
}
