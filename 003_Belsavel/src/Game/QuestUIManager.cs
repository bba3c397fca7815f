using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Singleton that turns quest manager events into intro and completion views. Completed visible
	/// quests wait in a list until PresentCompletedQuests empties it.
	/// </summary>
	public class QuestUIManager : Singleton<QuestUIManager>
	{
		//result from successful quest complete request
		private List<IQuest> completedQuestsToShow;
		
		public QuestUIManager()
		{
		}
		
		/// <summary>
		/// Subscribes to quest events and shows mandatory intros for quests that are already
		/// visible. The caller owns the returned IDisposable, which removes the same three
		/// handlers. Calling this twice subscribes twice.
		/// </summary>
		public IDisposable Initialize()
		{
			AddListeners();

			//show any new quest intro views that need attention - among new quests we choose to show only incomplete quests with mandatory intro views
			foreach (IQuest quest in Singleton<VisibleQuestList>.Instance.QuestList)
			{
				if (HasNewIncompleteMandatoryIntroView(quest))
				{
					// Background presentation with openQuestViewOnHide true; the selection path
					// uses Immediate and false instead.
					ShowIntroView(quest, true, ViewPresentation.Background);
				}
			}
			
			// A new list is made on every call, so completions recorded before a repeated
			// Initialize are dropped.
			completedQuestsToShow = new List<IQuest>();

			// The Unsubscriber captures these exact method groups so Dispose removes what
			// AddListeners added.
			return new Unsubscriber(OnQuestProgress, OnQuestCompleted, OnQuestStarted);
		}
		
		/// <summary>
		/// Only clears the new flag. The default -1, or a quest that is no longer new, does
		/// nothing. The id must resolve, because the result is used without a null check.
		/// </summary>
		public void PresentQuestViewController(int selectedQuestId = -1)
		{
			//if we request to show a "new" quest, we should take it off the favors icon and shopping window
			if (selectedQuestId != -1)
			{
				IQuest selectedQuest = Singleton<QuestManager>.Instance.LoadQuestById(selectedQuestId);
				if (selectedQuest.IsNew)
				{
					//update the quest
					selectedQuest.IsNew = false;
					
					//update the "new" status
					OnQuestUIStatusUpdate();
				}
			}
		} 
		
		/// <summary>
		/// Shows at most one collection-complete view per call, then one combined view for
		/// everything else. Example: pending [A, B(collect), C] gives a collection view for B and a
		/// summary for A and C, and leaves the list empty. With two collect quests, the second one
		/// goes into the summary.
		/// </summary>
		public void PresentCompletedQuests()
		{
			if (ListExtensions.IsEmpty(completedQuestsToShow))
			{
				return;
			}
			
			//HACK: unless we can create a collection complete view controller generically, we are not going to display
			//more than one collection complete view at a time.  Priority is given to collection complete over 
			//other orders of quests.
			for (int i=0; i<completedQuestsToShow.Count; i++)
			{
				// Entries are expected to be Quest instances.
				Quest curQuest = completedQuestsToShow[i] as Quest;
				if (AppQuestUtils.QuestHasCollectBabiesTask(curQuest.Id))
				{
					CollectionCompleteViewController.Present(new CollectionCompleteViewController(curQuest), ViewPresentation.Background);		
					// Removing before the break keeps the loop index valid.
					completedQuestsToShow.RemoveAt(i);
					break;
				}
			}	
			
			//if we have any other combinations of quests completed - present a success view with all the quests completed, then remove them
			//from the completedQuestsToShow
			if (ListExtensions.IsEmpty(completedQuestsToShow))
			{
				return;
			}
			
			// The view gets its own copy so the Clear below does not empty the list it holds.
			List<IQuest> copyOfSuccessfulQuests = new List<IQuest>(completedQuestsToShow);
			QuestCompleteViewController.Present(new QuestCompleteViewController(copyOfSuccessfulQuests), ViewPresentation.Background);		
			completedQuestsToShow.Clear();
		}
		
		public bool ShouldShowCompletedQuests()
		{
			return (!ListExtensions.IsEmpty(completedQuestsToShow));
		}
		
		//this is called by the quest carousel when the actual "newness" of a quest goes away (when new quest is selected)
		public void OnNewQuestSelected(IQuest quest)
		{
			//show any new quest intro views that need attention - among new quests we choose to show all of them, as this method
			//is called from the scrollview - meaning, quest has been selected
			if (HasIntroView(quest))
			{
				// Shown whether or not the quest is new or the intro is mandatory.
				ShowIntroView(quest, false, ViewPresentation.Immediate);
			}
		}
		
		//call this to have the Questbag and other components "know" if there needs to be an update in status
		public void OnQuestUIStatusUpdate()
		{
			// Re-sorting is how listeners learn that a quest's new status changed.
			Singleton<VisibleQuestList>.Instance.SortCurrentQuestList();
		}
		
		private void AddListeners()
		{
			QuestManager.OnQuestTaskProgress += OnQuestProgress;
			QuestManager.OnQuestComplete     += OnQuestCompleted;
			QuestManager.OnQuestStarted		 += OnQuestStarted;
		}
		
		private void OnQuestProgress(IQuestTask task)
		{
		}
		
		private void OnQuestStarted(IQuest quest)
		{
			//show any new quest intro views that need attention
			if (HasNewIncompleteMandatoryIntroView(quest))
			{
				ShowIntroView(quest, true, ViewPresentation.Background);
			}
		}
		
		private void OnQuestCompleted(IQuest quest)
		{
			//we know it is in progress, but let's make sure it is visible too. If it is, we add it to the list of successful quests
			if (quest.IsVisible)
			{
				// Completed quests that are not visible never reach a summary view.
				completedQuestsToShow.Add(quest);
			}
		}
		
		private void ShowIntroView(IQuest quest, bool openQuestViewOnHide, ViewPresentation presentationType)
		{
			QuestIntroViewController.Present(new QuestIntroViewController(quest, openQuestViewOnHide), presentationType);
		}
		
		/// <summary>
		/// True only for new quests that cannot complete yet and whose intro data is flagged
		/// mandatory.
		/// </summary>
		private bool HasNewIncompleteMandatoryIntroView(IQuest quest)
		{
			if (quest.IsNew && HasIntroView(quest) && (!quest.CanComplete()))
			{
				QuestMessage questData = quest.GetData();
				IntroViewMessage introData = questData.introView;
				return introData.mandatory;
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns false on a null quest or null data instead of throwing.
		/// </summary>
		private bool HasIntroView(IQuest quest)
		{
			if (quest != null)
			{
				QuestMessage questData = quest.GetData();
				if (questData != null)
				{
					return (questData.introView != null);
				}
			}
			
			return false;
		}
		
		private class Unsubscriber : IDisposable
		{
			private QuestManager.QuestTaskDelegate _onQuestProgress;
			private QuestManager.QuestDelegate _onQuestCompleted;
			private QuestManager.QuestDelegate _onQuestStarted;
			
			public Unsubscriber(QuestManager.QuestTaskDelegate progress, QuestManager.QuestDelegate completed, QuestManager.QuestDelegate started)
			{
				_onQuestProgress = progress;
				_onQuestCompleted = completed;
				_onQuestStarted = started;
			}
			
			public void Dispose()
			{
				QuestManager.OnQuestTaskProgress -= _onQuestProgress;
				QuestManager.OnQuestComplete     -= _onQuestCompleted;
				QuestManager.OnQuestStarted      -= _onQuestStarted;
			}
		}
	}
}
