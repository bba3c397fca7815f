/*
 * Runs the King of the Hill prizes dialog. On construction the controller reads the current
 * bracket's leaderboard ranks. Present queues ShowView, which creates the dialog, pauses an active
 * game and configures the view with this controller. The collection view then asks for a row
 * count, a fixed row size from the grid layout, and per-row data, where each rank and the rank
 * before it become a label plus that rank's rewards. Dismissal unpauses the game, unsubscribes
 * from view events and removes the queued ShowView action.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.UI.Snapshotter;
using Belsavel.Game;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
  public class KingOfTheHillRewardInfoDialogViewController : ICollectionElementCallbackSubscriber, ICollectionViewDataProvider, IViewEventSubscriber, IViewDismissSubscriber
  {
    private Dialog _dialog;
    private KingOfTheHillRewardInfoDialogView _rewardInfoView;
    private KingOfTheHillBracket _bracket;
    private List<int> _rewardRanks;
    private string _dialogPrefabName = "KOHPrizesDialog";

    public KingOfTheHillRewardInfoDialogViewController()
    {
      this.Setup();
    }

    public void Setup()
    {
      // Setup runs from the constructor, so the ranks are read once. Later bracket changes are not
      // seen unless Setup is called again.
      this._bracket = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracket();
      this._rewardRanks = this._bracket.LeaderboardRanks;
    }

    public static void Present(KingOfTheHillRewardInfoDialogViewController controller, ViewPresentation type)
    {
      // Hands ShowView to the presentation manager instead of calling it, and OnViewDismiss
      // removes the same action.
      Singleton<ViewPresentationManager>.Instance.PushUnique<KingOfTheHillRewardInfoDialogViewController>(new Action(controller.ShowView), type);
    }

    private void ShowView()
    {
      MainCanvasSnapshotter.PauseAndDisplay();
      ViewManagerRegistry.MainViewManager.Create<Dialog>(this._dialogPrefabName, delegate(Dialog dialog)
      {
        this._dialog = dialog;
        // The game is paused only if it is active, and OnViewDismiss unpauses it under the same
        // check.
        if (Singleton<ApplicationController>.Instance.IsGameActive())
          Singleton<AppGameController>.Instance.SetPaused(true);
        this._rewardInfoView = dialog.gameObject.GetComponent<KingOfTheHillRewardInfoDialogView>();
        this._rewardInfoView.Configure(this);
        dialog.SubscribeToViewEvents(this);
        dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
        this._dialog.Show();
      });
    }

    public int GetElementsCount()
    {
      return this._rewardRanks.Count;
    }

    public string GetElementName(int index)
    {
      return "KOHPrizesDialogRow";
    }

    public string GetStandinName(int index)
    {
      return "----------";
    }

    /// <summary>
    /// Every row uses the grid cell size as both its size and its minimum size, and has no flexible
    /// width or height.
    /// </summary>
    public Size GetElementSize(int index)
    {
      return new Size(this._rewardInfoView.Layout.cellSize.x, this._rewardInfoView.Layout.cellSize.y);
    }

    public Size GetElementMinSize(int index)
    {
      return new Size(this._rewardInfoView.Layout.cellSize.x, this._rewardInfoView.Layout.cellSize.y);
    }

    public int GetElementFlexibleWidth(int index)
    {
      return 0;
    }

    public int GetElementFlexibleHeight(int index)
    {
      return 0;
    }

    public void OnSetupElement(ICollectionViewElement element)
    {
      KingOfTheHillRewardInfoRowView hillRewardInfoRowView = element as KingOfTheHillRewardInfoRowView;
      // Elements of any other type are ignored.
      if ((UnityEngine.Object) hillRewardInfoRowView == (UnityEngine.Object) null)
        return;
      int index = hillRewardInfoRowView.Index;
      KingOfTheHillRewardInfoRowConfig infoRowConfig = this.GetElementData(index);
      hillRewardInfoRowView.Configure(infoRowConfig);
    }

    public void OnCleanupElement(ICollectionViewElement element)
    {
      KingOfTheHillRewardInfoRowView hillRewardInfoRowView = element as KingOfTheHillRewardInfoRowView;
      if (!((UnityEngine.Object) hillRewardInfoRowView != (UnityEngine.Object) null))
        return;
      hillRewardInfoRowView.Reset();
    }

    /// <summary>
    /// Builds a range label from consecutive ranks. For example, ranks [1, 3, 10] give "1" (1 is
    /// not above 1+1), then "2-3", then "4-10".
    /// </summary>
    public KingOfTheHillRewardInfoRowConfig GetElementData(int index)
    {
      int rank = this._rewardRanks[index];
      int previousRank = 1;
      if (index > 0)
        previousRank = this._rewardRanks[index - 1];
      string rankString;
      if (rank > previousRank + 1)
        rankString = (previousRank + 1).ToString() + "-" + rank;
      else
        rankString = rank.ToString();
	  // The explicit cast means any reward that is not an AppItemReward throws
	  // InvalidCastException.
	  List<AppItemReward> rewards = this._bracket.LeaderboardRewardsForRank(rank).ConvertAll<AppItemReward>((Converter<Belsavel.Rewards.IReward, AppItemReward>)(x => (AppItemReward) x));
      return new KingOfTheHillRewardInfoRowConfig()
      {
        rank = rankString,
        rewards = rewards
      };
    }

    public void CloseDialog()
    {
      this._dialog.Hide();
    }

    public void OnViewDismiss(GameObject view)
    {
      if (Singleton<ApplicationController>.Instance.IsGameActive())
        Singleton<AppGameController>.Instance.SetPaused(false);

      this._dialog.UnsubscribeToViewEvents(this);

      // The delegate is rebuilt for the same method and instance, so it compares equal to the one
      // pushed in Present.
      if ((UnityEngine.Object) Singleton<ViewPresentationManager>.Instance != (UnityEngine.Object) null)
        Singleton<ViewPresentationManager>.Instance.Remove(new Action(this.ShowView));
    }
  }
}
