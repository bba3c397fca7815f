/*
 * Drives the pre-level dialog. Present queues ShowView with the presentation manager. ShowView
 * creates the LevelStartDialog asynchronously, hands this controller to its LevelStartView and
 * subscribes to the dialog's show, hide and dismiss events. The view then calls back into
 * SetupBoosts, the leaderboard and quest slider setup, the energy check and the recording
 * controls. When hiding begins, the boost and tutorial hooks that SetupBoosts added are removed.
 * On dismiss, the queued ShowView is removed and any recording is discarded unless PlayLevel has
 * already begun the move into gameplay.
 */
using Belsavel.Levels;
using Belsavel.UI;
using System;
using Belsavel.Game.UI;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Audio;
using UnityEngine;

namespace Belsavel.Game {
  public class LevelStartViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewHideBeginSubscriber, IViewDismissSubscriber {
    /// <summary>
    /// These public fields are read as soon as the dialog is created, when Configure runs, so they
    /// need to be set before Present.
    /// </summary>
    public int worldId;
    public AppLevelDataMessage levelDataMessage;
    public LevelProgressMessage levelProgress;

    private Dialog _dialog;
    private BoostsViewController _boostsViewController;
    /// <summary>
    /// Set by PlayLevel and cleared in ShowView; OnViewDismiss reads it to decide whether an active
    /// recording is discarded.
    /// </summary>
    private bool _startingGameplay;
    private QuestsSliderViewController _sliderVC;
    private LevelStartView _levelStartView;

    public static void Present(LevelStartViewController controller, ViewPresentation type) {
      // ShowView is pushed as a delegate rather than called, so the dialog is built when the
      // presentation manager runs it; OnViewDismiss later removes the same delegate.
      Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type, 0);
    }

    private void ShowView() {
      Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
      ViewManagerRegistry.MainViewManager.Create<Dialog>("LevelStartDialog", delegate(Dialog dialog) {
        this._dialog = dialog;

        this._levelStartView = this._dialog.gameObject.GetComponent<LevelStartView>();
        // Configure runs before Show, so the view's texts and icons come from levelDataMessage and
        // levelProgress before the dialog appears.
        this._levelStartView.Configure(this);

        this._dialog.SubscribeToViewEvents(this);
        dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

        this.AddListeners();

        // Cleared on every showing so that a dismissal counts as closing without playing until
        // PlayLevel sets it.
        this._startingGameplay = false;
        this._dialog.Show();
      });
    }

    public void SetupBoosts(GameObject boostsHolder) {
      List<int> nonPreGameItemIds = new List<int>();
      List<int> preGameTutorialItemIds = new List<int>();
      // The tutorial branch runs only when the level has a tutorial with at least one pre-game
      // step; it hides the play button until Tutorial.OnTutorialFinish calls OnTutorialFinish.
      if(levelDataMessage.tutorial != null && levelDataMessage.tutorial.preGameSteps != null && levelDataMessage.tutorial.preGameSteps.Count > 0) {
        Singleton<Tutorial>.Instance.Initialize(null, levelDataMessage.tutorial, levelDataMessage.tutorial.preGameSteps);
        Singleton<Tutorial>.Instance.StartTutorial();

        this._levelStartView.playButton.SetActive(false);

        Tutorial.OnTutorialFinish += this.OnTutorialFinish;

        for(var i=0; i<levelDataMessage.tutorial.itemIds.Count; i++) {
          int itemId = levelDataMessage.tutorial.itemIds[i];

          IBoost boost = BoostController.Instance.GetBoostForItemId(itemId);
          // Only tutorial items whose boost is used automatically before the game are kept. They
          // go first in the list the boosts view shows and are also passed to it as its tutorial
          // items.
          if(boost.GetUseMethod() != UseMethod.UseMethodPreGameAutomatic) {
            continue;
          }
          preGameTutorialItemIds.Add(itemId);
        }
        nonPreGameItemIds.AddRange(preGameTutorialItemIds);
      }

      // Starting at the tutorial item count skips that many leading entries of preGameItemIds, and
      // the Contains check keeps an id from being added twice. For example, with tutorial items
      // [7] and preGameItemIds [7, 5], index 1 adds 5 and the list becomes [7, 5].
      for(var i=preGameTutorialItemIds.Count; i<levelDataMessage.preGameItemIds.Count; i++) {
        if(!nonPreGameItemIds.Contains(levelDataMessage.preGameItemIds[i])) {
          nonPreGameItemIds.Add(levelDataMessage.preGameItemIds[i]);
        }
      }

      _boostsViewController = new BoostsViewController {
        boostsHolder = boostsHolder,
        boostPurchaseViewPrefabName = "BoostPreGamePurchaseView",
        boostViewPrefabName = "PuzzleBoostView",
        itemIds = nonPreGameItemIds,
      };

      this._boostsViewController.preGameTutorialItemIds.AddRange(preGameTutorialItemIds);

      BoostsViewController.Present(_boostsViewController);

      // RemoveListeners undoes this subscription when hiding begins and reads
      // _boostsViewController to do it, so SetupBoosts has to have run before the dialog hides.
      BoostController.Instance.OnBoostsUpdatedEvent += this._boostsViewController.OnBoostsUpdatedCallback;
    }

    /// <summary>
    /// Subscribed only in the tutorial branch of SetupBoosts; re-enables the play button that
    /// branch hid.
    /// </summary>
    private void OnTutorialFinish() {
      this._levelStartView.playButton.SetActive(true);
    }

    public void SetupLeaderboard(LevelsLeaderboardView leaderboardView) {
      AppFacebookHelper.Instance.SetupLeaderboard(leaderboardView, this.levelDataMessage.levelData.levelId);
    }

    private void AddListeners() {

    }

    private void RemoveListeners() {
      // Remove BoostsViewController's hooks
      BoostController.Instance.OnBoostsUpdatedEvent -= this._boostsViewController.OnBoostsUpdatedCallback;
      // Remove tutorial's end edge-case hook
      Tutorial.OnTutorialFinish -= this.OnTutorialFinish;
    }

    public void OnViewDismiss(GameObject view) {
      if(Singleton<ViewPresentationManager>.Instance != null) {
        // Removes ShowView from the presentation manager's queue; skipped when the manager
        // instance is null.
        Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
      }

      view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);

      //check to make sure we didn't quit the app.
      //if so, don't turn off recording so that we can upload it (since game is gone)
      if(!this._startingGameplay && ReplayKitUtils.IsCurrentlyRecording()) {
        StopAndDiscardRecording();
      }

      // _sliderVC is set only when PresentQuestSlider met its level condition, so it can be null
      // here.
      if(this._sliderVC != null) {
        _sliderVC.Cleanup();
      }
    }

    /// <summary>
    /// Runs once showing ends. The leaderboard is set up only if the view has one, and the quest
    /// slider is offered for this level id.
    /// </summary>
    public void OnViewShowEnd(GameObject view) {
      LevelStartView startView = view.GetComponent<LevelStartView>();
      if(startView != null && startView.leaderboardView != null) {
        SetupLeaderboard(startView.leaderboardView);
      }

      PresentQuestSlider(ApplicationController.Instance.QuestSliderHolder(), this.levelDataMessage.levelData.levelId);
    }

    public void OnViewHideBegin(GameObject view) {
      if(this._boostsViewController != null) {
        this._boostsViewController.Cleanup();
      }

      RemoveListeners();
    }

    public string GetLevelDescriptionText() {
      return Singleton<AppStrings>.Instance.StringForKey("LEVEL_START_PRE_GAME:RECIPE_MODE_TEXT", new object[] { this.levelDataMessage.appLevel.resourceAmount });
    }

    public int GetNumberOfStars() {
      // A missing progress record counts as zero stars, which leaves the view's star image
      // unchanged.
      return (this.levelProgress == null) ? 0 : this.levelProgress.stars;
    }

    public bool CanPlayLevel() {
      // With infinite energy the cost is ignored. Otherwise the level plays only when energy is at
      // least the cost, so energy 2 with a cost of 3 returns false and the view opens the
      // out-of-energy dialog.
      if(!Singleton<EnergyManager>.Instance.IsInfiniteEnergyActive()) {
        if(Singleton<EnergyManager>.Instance.Energy() < this.levelDataMessage.levelData.energyCost) {
          return false;
        }
      }

      return true;
    }

    public bool IsReplayKitAvailable() {
      return ReplayKitUtils.IsReplayKitAvailable(this.levelDataMessage.LevelData.levelId);
    }

    public bool IsRecording() {
      return ReplayKitUtils.IsCurrentlyRecording();
    }

    public void StartRecording() {
      // The listener volume is read before the ReplayKit call and written back after it, so the
      // call leaves AudioListener.volume where it was.
      float currVolume = AudioListener.volume;
      ReplayKitUtils.StartRecording(false);
      AudioListener.volume = currVolume;
    }

    public void StopAndDiscardRecording() {
      // Same volume save and restore as StartRecording, around the discard call.
      float currVolume = AudioListener.volume;
      ReplayKitUtils.StopAndDiscardRecording(false);
      AudioListener.volume = currVolume;
    }

    public void PlayLevel() {
      // Set first so that OnViewDismiss, which runs as the dialog goes away, leaves the recording
      // running.
      this._startingGameplay = true;

      //hide it quickly, so it doesn't get captured by replaykit
      if(this._dialog != null) {
        this._dialog.gameObject.AddComponent<DialogHideWithoutAnimation>().destructionDelay = 0.3f;
      }
      // Tutorial state is cleaned up only for levels that carry a tutorial, the same condition
      // under which SetupBoosts may have started one.
      if(levelDataMessage.tutorial != null) {
        Singleton<Tutorial>.Instance.CleanUp();
      }
      Singleton<ApplicationController>.Instance.TransitionToGame(this.levelDataMessage.levelData.levelId, this.worldId);
    }

    public void ShowOutOfEnergyDialog() {
      EnergyStoreViewController controller = new EnergyStoreViewController();
      controller.dialogName = "OutOfEnergyDialog";
      // A successful purchase starts the level straight away without checking CanPlayLevel again;
      // a failed purchase does nothing here.
      controller.PostPurchaseSuccessAction = () => this.PlayLevel();
      controller.PostPurchaseErrorAction = () => {};
      EnergyStoreViewController.Present(controller);
    }

    public void PresentQuestSlider(GameObject holder, int levelId) {
      // A MinLevelForQuests of zero or less turns quests off. Otherwise the slider appears once
      // the user's level reaches it; for example, a minimum of 10 and a level of 10 shows it.
      if(AppConstants.Instance.MinLevelForQuests > 0 && UserInfo.Instance.Level >= AppConstants.Instance.MinLevelForQuests) {
        _sliderVC = new QuestsSliderViewController();
        QuestsSliderViewController.Present(_sliderVC, holder, levelId);
      }
    }

    public void CloseButtonPressed() {
      if(levelDataMessage.tutorial != null) {
        Singleton<Tutorial>.Instance.CleanUp();
      }
      // Closing clears the pre-game boost selections, whereas PlayLevel leaves them in place for
      // the game.
      BoostController.Instance.ClearAllPreGameSelectedBoosts(false);
      this._dialog.Hide();
    }
  }
}
