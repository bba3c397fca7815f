/*
 * Shows a dialog that lists completed quests, one table row per quest. Present queues ShowView
 * with the view presentation manager. When ShowView runs, it pauses and snapshots the main canvas,
 * creates the dialog, passes this controller to the dialog's view config and subscribes to the
 * dialog's events. Rows are built lazily: a missing row gets the row prefab loaded onto a new
 * object and is filled in when loading finishes, while a reused row is filled in at once. On
 * dismiss, the queued show action is removed, the subscription is dropped and the static closed
 * event is raised.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Quests;
using Belsavel.UI;
using System;
using System.Collections.Generic;
using Belsavel.Game.UI;
using UnityEngine;

namespace Belsavel.Game {
  public class QuestCompleteViewController : ITableViewDataSource, IViewEventSubscriber, IViewDismissSubscriber {
    public delegate void                          QuestCompleteDelegate();
    /// <summary>
    /// The event is static, so it is shared by every controller. It starts as an empty lambda so it
    /// can be raised without a null check when nobody has subscribed.
    /// </summary>
    public static event QuestCompleteDelegate     OnQuestCompleteDialogClosed = () => {};

    Dialog                                        _dialog;
    /// <summary>
    /// The caller's list is kept by reference, not copied, so later changes to it show up in the
    /// row count and in rows built afterwards.
    /// </summary>
    List<IQuest>                                  _quests;
  
    public QuestCompleteViewController(List<IQuest> questItems) {
      _quests = questItems;
    }

    int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView){
      return _quests.Count;
    }		

    Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index) {
      // Every row spans the full content width and is a fixed 124 units tall, whatever its index.
      return new Vector2(tableView.TableContentWidth, 124.0f);
    }

    GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index) {
      // The identifier includes the row index, so row 3 asks for a reusable cell named
      // "QuestComplete_3".
      string cellIdentifier = "QuestComplete_" + index;
      GameObject cell = tableView.GetReusableCell(cellIdentifier);

      if(cell == null) {
        cell = new GameObject(cellIdentifier, typeof(RectTransform));
        // The prefab load can finish later, so configuration runs in its callback, after the row's
        // child view exists. The empty holder is returned right away.
        PrefabLoader.InstantiateOnObject(cell, "QuestRowComplete", (loadedObject) => {
          ConfigureQuestCell(cell, index);
        });
      }
      else {
        ConfigureQuestCell(cell, index);
      }

      return cell;
    }

    public static void Present(QuestCompleteViewController controller, ViewPresentation type) {
      // ShowView is pushed as a deferred action with zero delay, so the dialog only appears when
      // the presentation manager runs that action.
      Singleton<ViewPresentationManager>.Instance.Push(new PresentViewAction(controller.ShowView, 0f), type);
    }

    void ShowView() {
      Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
      ViewManagerRegistry.MainViewManager.Create<Dialog>("QuestCompletedDialog", (dialog) => {
        _dialog = dialog;
			  QuestCompleteView view = dialog.GetComponent<QuestCompleteView>();
        view.Configure(new QuestCompleteViewConfig {
          controller = this
        });

        dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
        _dialog.SubscribeToViewEvents(this);
        _dialog.Show();
      });
    }

    public void OnViewDismiss(GameObject view) {
      // This is guarded because the manager instance can be null. Removal uses the same ShowView
      // delegate that Present pushed.
      if(Singleton<ViewPresentationManager>.Instance != null) {
        Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
      }
      
      _dialog.UnsubscribeToViewEvents(this);
      QuestCompleteViewController.OnQuestCompleteDialogClosed();
    }

    void ConfigureQuestCell(GameObject questCellHolder, int index) {
      // An index at or past the end of the list leaves the cell untouched; with 2 quests, index 2
      // returns here.
      if(_quests.Count <= index) {
        return;
      }
      
      // The search includes inactive children, and the first QuestCellView found is used.
      QuestCellView cellView = questCellHolder.GetComponentsInChildren<QuestCellView>(true).GetFirst();
      
      if(cellView == null) {
        return;
      }
     
			Quest quest = _quests[index] as Quest;
      QuestMessage message = quest.GetData();

      var downloadQuests = quest.GetTasksWithType(QuestTaskType.QuestTaskInstallBinary);

      string pictureURL = null;
      // A thumbnail URL is built only for cross-promo quests with no install-binary tasks.
      // Otherwise it stays null and the cell gets no cross-promo image.
      if(quest.IsCrossPromoQuest && downloadQuests.Count <= 0) {
        pictureURL = LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(message.icon);
      }
      
      cellView.Configure(new QuestCellViewConfig{
        quest = quest,
        rewardQuantity = quest.FavorPoints,
        questDescription = message.title,
        crossPromoIconURL = pictureURL
      });
    }
  }
}
