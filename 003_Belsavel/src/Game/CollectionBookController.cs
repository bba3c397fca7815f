/*
 * Drives the collection book dialog. Present queues ShowView with the presentation manager, and
 * ShowView creates the dialog and subscribes this controller to its events. Once the dialog has
 * shown, OnViewShowEnd passes the starting world and this controller to the container view. The
 * same object serves as the data source for the quest table, with one row per entry of the shared
 * visible quest list. Views call back into it to go to a level or world, toggle the header, and
 * collect revealed baby ids, which HandleNewBabiesShown reports as one change event, including on
 * dismissal.
 */
using Belsavel.UI;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Quests;
using Belsavel.Game;
using Belsavel.Game.Quests;
using Belsavel.Game.Tracking;
using Belsavel.Game.UI;
using S8Debug = Belsavel.Core.S8Debug;
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
	public class CollectionBookController : ITableViewDataSource, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
	{
		/// <summary>
		/// Baby ids added by the book view while it refreshes a world; HandleNewBabiesShown reads
		/// them to mark those babies seen.
		/// </summary>
		public List<int> newBabiesShown = new List<int>();

		private Dialog _dialog;
		/// <summary>
		/// World the book opens on; handed to the container view once the dialog has finished
		/// showing.
		/// </summary>
		private int _startingWorldId = 1;

		private Belsavel.Game.UI.CollectionBookContainerView _collectionHeaderView;

		public CollectionBookController ( int startingWorldId )
		{
			_startingWorldId = startingWorldId;
		}

		int ITableViewDataSource.GetNumberOfCellsForTableView ( TableViewBase tableView )
		{
			// The row count follows the shared visible quest list, so changes to that list show on
			// the next reload.
			return VisibleQuestList.Instance.QuestList.Count;
		}

		Vector2 ITableViewDataSource.GetSizeForCellInTableView ( TableViewBase tableView, int index )
		{
			//
			// All quest cells are the same size
			//
			return new Vector2( tableView.TableContentWidth, 124 );
		}

		GameObject ITableViewDataSource.GetCellForIndexInTableView ( TableViewBase tableView, int index )
		{
			// Each row index has its own reuse identifier, so a reused holder only comes back for
			// the same row.
			string questIdentifier = "QuestRow_" + index;
			GameObject questCellHolder = tableView.GetReusableCell ( questIdentifier );
			if ( questCellHolder == null )
			{
				// A new holder is returned at once while the quest row prefab loads into it; the
				// cell is configured only when the load callback runs.
				questCellHolder = new GameObject( questIdentifier, typeof( RectTransform ) );
				PrefabLoader.InstantiateOnObject
				(
					questCellHolder,
					"QuestsItemView",
					(GameObject loadedObject) =>
					{
						ConfigureQuestCell( questCellHolder, index );
					}
				);
			}
			else
			{
				ConfigureQuestCell(questCellHolder, index );
			}

			return questCellHolder;
		}

		public static void Present ( CollectionBookController controller, ViewPresentation presentationType )
		{
			// ShowView is queued, not called, so the dialog is created when the presentation
			// manager runs it; OnViewDismiss removes the same delegate.
			ViewPresentationManager.Instance.Push( controller.ShowView, presentationType );
		}

		void ShowView ()
		{
			ViewManagerExtensions.Create<Dialog>
			(
				ViewManagerRegistry.MainViewManager,
				"CollectionBook",
				(dialog) =>
				{
					_dialog = dialog;
					dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
					dialog.Show();
					// Subscribing lets the dialog call OnViewShowEnd and OnViewDismiss on this
					// controller.
					dialog.SubscribeToViewEvents( this );
				}
			);
		}

		public void GoToLevel ( int levelId )
		{
			// Both navigation methods hide _dialog, so ShowView's creation callback must have run
			// first.
			ApplicationController.Instance.ScrollToLevel( levelId, true, true );
			_dialog.Hide();
		}

		public void GoToWorld ( int worldId )
		{
			ApplicationController.Instance.GoToWorld( worldId );
			_dialog.Hide();
		}

		public void OnViewShowEnd ( GameObject view )
		{
			TutorialAction.OnCollectionButtonPressed();
			_collectionHeaderView = view.GetComponentInChildren<Belsavel.Game.UI.CollectionBookContainerView>();

			_collectionHeaderView.Configure (
				new CollectionBookContainerViewConfig {
		            controller = this,
					worldId = _startingWorldId
		        }
			);
		}

		public void OnViewDismiss ( GameObject view )
		{
			// Dismissal undoes ShowView's setup: it drops the queued delegate, reports revealed
			// babies, then stops listening to the dialog.
			if ( ViewPresentationManager.Instance != null )
			{
				ViewPresentationManager.Instance.Remove( ShowView );
			}

			HandleNewBabiesShown();
			_dialog.UnsubscribeToViewEvents( this );
		}

		void ConfigureQuestCell ( GameObject questCellHolder, int index )
		{
			// This also runs from the prefab load callback; an index at or past the list count
			// leaves the cell untouched.
			if ( VisibleQuestList.Instance.QuestList.Count <= index )
			{
				return;
			}

			QuestCellView questCell = questCellHolder.GetComponentsInChildren<QuestCellView>(true).GetFirst();
			if ( questCell == null )
			{
				return;
			}

			Quest quest = VisibleQuestList.Instance.QuestList[index] as Quest;
			QuestMessage questMessage = quest.GetData();
			int questLevelId = AppQuestUtils.LevelForQuest( quest.Id, true );
			int questWorldId = AppQuestUtils.WorldForQuest( quest.Id );
			// Only cross promo quests get an icon URL, built from the quest's icon file name;
			// other quests pass null.
			string crossPromoQuestIcon = null;
			if ( quest.IsCrossPromoQuest )
			{
				crossPromoQuestIcon = LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(questMessage.icon);
			}

			questCell.Configure(
				new QuestCellViewConfig {
					controller = this,
					quest = quest,
					questLevelId = questLevelId,
					questWorldId = questWorldId,
					rewardQuantity = quest.FavorPoints,
					questDescription = questMessage.title,
					crossPromoIconURL = crossPromoQuestIcon
				}
			);
		}

		public void TriggerCrossPromoAction ( IQuest quest )
		{
			// Uses the action of the quest's first task, so an action of the form goToUrl:X opens
			// X.
			IQuestTask task = quest.Tasks.GetFirst();
			QuestTaskMessage taskMessage = task.GetData();
			string postClickCmd = taskMessage.action;
			postClickCmd = postClickCmd.RemoveSubstring("goToUrl:");
			Application.OpenURL( postClickCmd );
		}

		public void HandleNewBabiesShown ()
		{
			// Nothing is sent when no babies were recorded.
			if ( newBabiesShown.IsEmpty() )
			{
				return;
			}
			Dictionary<int, int> babyIdToDialogSeenFlagMap = new Dictionary<int, int>();
			// Ids with no user baby are skipped, and a repeated id overwrites its map entry with
			// the latest flag. The change event is still sent if every id was skipped, carrying an
			// empty map.
			for(int i = 0; i < newBabiesShown.Count; ++i)
			{
				UserBabyMessage userBabyMessage = BabyManager.Instance.UserBabyForBabyId(newBabiesShown[i]);
				if(userBabyMessage == null)
				{
					continue;
				}
				BabyManager.Instance.UpdateUserBabyDialogSeenFlag(userBabyMessage);
				babyIdToDialogSeenFlagMap[newBabiesShown[i]] = userBabyMessage.dialogSeenFlag;
			}
			Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage updateNewBabiesSeenChangeEventMessage = new Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage();
			updateNewBabiesSeenChangeEventMessage.babyIdToDialogSeenFlagMap = new IntToIntDictionaryMessage(babyIdToDialogSeenFlagMap);
			ChangeEventController.Instance.AddChangeEvent( updateNewBabiesSeenChangeEventMessage );
		}

		public void SetHeaderActiveState ( bool isActive )
		{
			// The header is found only after the dialog has shown, so calls before then do
			// nothing.
			if ( _collectionHeaderView != null )
			{
				_collectionHeaderView.SetHeaderActiveState( isActive );
			}
		}

	}
}
