using System;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.CellBoard;
using Belsavel.Analytics;
using Belsavel.Core.GameContext;
using System.Collections.Generic;
using Belsavel.Localization;
using Belsavel.Currency;
using Belsavel.GameAssets;
using Belsavel.Events;
using Belsavel.Quests;
using Belsavel.Tasks;

namespace Belsavel.Quests
{
	public abstract class QuestTaskBase<T> : TaskBase<T>, IQuestTask
	{
		protected enum QuestTaskCriterionType
		{
			AND = 0,
			OR
		}

		protected IQuest _quest;
		protected QuestTaskMessage _taskMessage;
		protected QuestProgressMessage _progressMessage;
		protected SendQTChangeEventMode _sendCEMode;
		protected List<IRequirementMatcher> _criteria; // List of criteria for this Quest Task
		protected QuestTaskType _taskType;

		public QuestTaskBase() : this(null, null)
		{
		}
		
		public QuestTaskBase(QuestTaskMessage message, IQuest quest, QuestTaskType taskType, SendQTChangeEventMode sendCEMode) : this(message, quest)
		{
			_taskType = taskType;
			_sendCEMode = sendCEMode;
		}

		public QuestTaskBase(QuestTaskMessage message, IQuest quest)
		{
			_taskMessage = message;
			_quest = quest;

			if (_quest != null)
			{
				_taskDelegate = QuestManager.Instance;
			}

			if (_taskMessage != null && _taskMessage.criteria != null && _taskMessage.criteria.Length > 0)
			{
				SetupCriteria();
			}

			SyncProgress();
		}

		protected virtual QuestTaskCriterionType CriterionType
		{
			get 
			{ 
				return QuestTaskCriterionType.AND; // by default need the criteria to match for this task to complete
			}
		}

		public int QuestId
		{
			get { return _taskMessage.questId; }
		}

		public int TaskIndex
		{
			get { return _taskMessage.taskIndex; }
		}

		public List<IRequirementMatcher> Criteria
		{
			get { return _criteria; }
		}
	
		public virtual QuestTaskType GetTaskType()
		{
			return _taskType;
		}
		
		public int SkipCost
		{
			get
			{
				if (_taskMessage.skipCost <= 0 || IsComplete())
				{
					return 0;
				}
				
				var progress = (int)GetProgress();
				var target = (int)GetTarget();
				var skipCost = _taskMessage.skipCost;
				
				double cost;
				if (_taskMessage.delta > 0)
				{
					cost = skipCost * ((double)(target - progress) / (double)_taskMessage.delta);
					
					if (cost > skipCost)
					{
						cost = skipCost;
					}
				}
				else
				{
					cost = skipCost * ((double)(target - progress) / (double)target);
				}
				
				return (int)Math.Ceiling(cost);
			}
		}
		
		public bool IsSkipped
		{
			get
			{
				return _progressMessage != null && _progressMessage.skippedTaskIds != null && _progressMessage.skippedTaskIds.Contains(TaskIndex);
			}
		}
		
		public virtual bool ActionButtonShouldDismissQuestView 
		{
			get { return true; }
		}

		public QuestTaskMessage GetData()
		{
			return _taskMessage;
		}

		// Quickly sync progress from the server without having to reset the complete state of the quest task
		public void SyncProgress()
		{
			if (_quest != null)
			{
				_progressMessage = QuestProgressDictionary.Instance.GetProgressForQuest(_quest.Id);
				_progress = new UserQuestProgress(_progressMessage, TaskIndex);
			}
		}

		// Will setup a list of IRequirementMatchers based on the criteria
		// sent from the server.  By not specifying the criteria, no criteria is
		// required and the task will basically just accept any event.  This will
		// improve efficiency.
		protected virtual void SetupCriteria()
		{
			_criteria = new List<IRequirementMatcher>();
			foreach (var criteria in _taskMessage.criteria)
			{
				if (criteria.itemId > 0)
				{
					var itemMatcher = new ItemMatcher();
					itemMatcher.SetValueToCompare(criteria.itemId, true);
					_criteria.Add(itemMatcher);
				}

				if (criteria.category > 0)
				{
					var categoryMatcher = new CategoryMatcher();
					categoryMatcher.SetValueToCompare(criteria.category, criteria.subcategory);
					_criteria.Add(categoryMatcher);
				}

				if (!string.IsNullOrEmpty(criteria.name))
				{
					var keyValueMatcher = new KeyValueMatcher();
					keyValueMatcher.SetValueToCompare("QuestCriterionMessage.name", criteria.name);
					_criteria.Add(keyValueMatcher);
				}
				
				if (criteria.rating > 0)
				{
					var minRatingMatcher = new MinRatingMatcher();
					minRatingMatcher.SetValueToCompare("QuestCriterionMessage.rating", criteria.rating);
					_criteria.Add(minRatingMatcher);
				}

				if (!string.IsNullOrEmpty(criteria.exactTarget))
				{
					var minRatingMatcher = new MinRatingMatcher();
					_criteria.Add(minRatingMatcher);
				}
			}
		}

		protected override bool CanStart()
		{
			return !_started && (!IsComplete() || CanStillUpdateWhenComplete());
		}

		public override void Start()
		{
			if (CanStart())
			{
				base.Start();
				QuestManager.Instance.QuestTaskStarted(this);
			}
		}

		public override void Stop()
		{
			if (CanStop())
			{
				base.Stop();
				QuestManager.Instance.QuestTaskStopped(this);
			}
		}

		public override bool IsComplete()
		{
			return base.IsComplete() || IsSkipped;
		}

		public override double GetProgress()
		{
			if (IsSkipped)
			{
				return GetTarget();
			}
			
			return base.GetProgress();
		}

		public override double GetTarget()
		{
			var customTarget = GetCustomTarget();
			if (customTarget > 0)
			{
				return customTarget;
			}
			
			if (_taskMessage == null)
			{
				return 0;
			}
			
			return _taskMessage.value;
		}

		protected override bool MatchesCriteria(IMatchable eventReceived)
		{
			if (_criteria == null || _criteria.Count <= 0)
			{
				return true;
			}

			if (CriterionType == QuestTaskCriterionType.AND)
			{
				foreach (var criteria in _criteria)
				{
					if (!criteria.Matches(eventReceived))
					{
						return false;
					}
				}
				return true;
			}
			else if (CriterionType == QuestTaskCriterionType.OR)
			{
				foreach (var criteria in _criteria)
				{
					if (criteria.Matches(eventReceived))
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
	
		protected override void InternalOnEventReceived(object eventReceived)
		{
			if (_quest.IsExpired)
			{
				return;
			}
		
			base.InternalOnEventReceived(eventReceived);
		}
	
		protected override void CompleteTask()
		{
			if (!IsComplete())
			{
				return;
			}
		
			_quest.CompleteIfPossible();
			
			if (_quest.IsComplete || !CanStillUpdateWhenComplete())
			{
				Stop();
			}
		
			base.CompleteTask();
		}

		protected virtual bool HandleReceivedEvent(T eventReceived)
		{
			return base.HandleReceivedEvent(eventReceived);
		}

		private double GetCustomTarget()
		{
			if (_progressMessage == null)
			{
				return 0;
			}

			return _progressMessage.GetCustomTargetForTaskIndex(TaskIndex);
		}
		
		public bool CanSkip()
		{
			if (_quest.IsExpired)
			{
				return false;
			}
			
			if (!LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(SkipCost, CurrencyType.Gem))
			{
				return false;
			}
			
			return true;
		}
		
		public bool Skip()
		{
			if (!CanSkip())
			{
				return false;
			}
			
			// Create the change event: the server will do a lot of the
			// work, but client changes could have to happen in the future
			var changeEvent = new SkipQuestTaskChangeEventMessage(_taskMessage.questId, TaskIndex, SkipCost);
			ChangeEventController.Instance.AddChangeEvent(changeEvent);
			
			// If there was a starter item included, and we don't already
			// have it, add it to our inventory now as well.
			if (_taskMessage.skipRewardItemId > 0 && _taskMessage.skipRewardItemQuantity > 0)
			{
				int itemCount = BoardStorageManager.Instance.GetNumberInStorage(_taskMessage.skipRewardItemId);
				if (itemCount < _taskMessage.skipRewardItemQuantity)
				{
					BoardStorageManager.Instance.StoreBoardItem(_taskMessage.skipRewardItemId, _taskMessage.skipRewardItemQuantity - itemCount, true, true);
				}
			}
			
			QuestProgressDictionary.Instance.SkipQuestTask(this);
			SyncProgress();
			
			CompleteTask();
			
			return true;
		}

		// Derived classes can choose if we should continue updating the quest task's progress even after the
		// quest task is complete
		protected virtual bool CanStillUpdateWhenComplete()
		{
			return false;
		}

		public bool ShouldSendChangeEventOnProgress()
		{
			switch (_sendCEMode)
			{
			case SendQTChangeEventMode.NeverSend:
				return false;
			case SendQTChangeEventMode.SendOnCompletion:
				return IsComplete();
			case SendQTChangeEventMode.AlwaysSend:
				return true;
			default:
				return false;
			}
		}

		public void UpdateProgressAndCompleteIfNeeded()
		{
			if (IsComplete() && !CanStillUpdateWhenComplete())
			{
				return;
			}
		
			if (UpdateProgress())
			{
				OnTaskProgressUpdate();
			}
		}

		// Derived classes should override this if they need to store data that changes over time
		// such as character stats.  The Quest System does not track their values over quest changes,
		// so the responsibility is on the derived class to return whether the progress has changed or not.
		public virtual bool UpdateProgress()
		{
			return false;
		}
		
		// Derived classes should override if they're a cross-promo quest
		public virtual bool IsCrossPromoQuestTask
		{
			get
			{
				if ((GetTaskType() == QuestTaskType.QuestTaskInstallBinary) ||
				    (GetTaskType() == QuestTaskType.QuestTaskLevelUpBinary) ||
				    (GetTaskType() == QuestTaskType.QuestTaskLoginBinary) ||
				    (GetTaskType() == QuestTaskType.QuestTaskReachIslandBinary))
				{
					return true;
				}
				
				return false;
			}
		}
	}
}
