/*
 * A quest built from its server message. It owns its tasks and its rewards, which are built on
 * first use, and it tracks whether it has started and whether it is complete. CanStart checks the
 * gates before Start runs; Start syncs each task's saved progress, starts the task, and then
 * checks at once whether the quest can already complete. OnQuestCompleted records completion in
 * QuestProgressDictionary, applies the rewards, queues a change event and a tracking row, stops
 * the tasks and finally passes the quest to QuestManager. LevelQuestTask lets the shared
 * tile-counting task serve every task kind that is counted from events.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.JalneLio;
using Belsavel.Rewards;

namespace Belsavel.Quests
{
	/// <summary>
	/// One quest read from its message: its tasks, whose kind is the quest's customType (a
	/// QuestTaskType number), and its rewards. It may start once the player's level is within its
	/// range, its parents are complete and it is released and not expired; it completes when all
	/// its tasks are complete, then applies its rewards and tells the server.
	/// </summary>
	public class Quest : IQuest
	{
		// Bits of QuestMessage.flags.
		public const int kFlagGuided = 1 << 0;
		public const int kFlagTutorial = 1 << 1;
		public const int kFlagAutoStart = 1 << 2;
		public const int kFlagRecurring = 1 << 3;
		public const int kFlagFeatured = 1 << 4;
		/// <summary>
		/// Hidden is the only flag that is read inverted: IsVisible is true when this bit is clear.
		/// </summary>
		public const int kFlagHidden = 1 << 5;

		private readonly QuestMessage _message;
		private readonly List<IQuestTask> _tasks = new List<IQuestTask>();
		/// <summary>
		/// Built on the first read of Rewards and then kept.
		/// </summary>
		private List<IReward> _rewards;
		/// <summary>
		/// _started lives only in memory. _isComplete starts from saved progress.
		/// </summary>
		private bool _started;
		private bool _isComplete;

		public Quest(QuestMessage message)
		{
			_message = message;
			IsNew = true;
			// Completion comes from saved progress, so a quest finished in an earlier session
			// stays complete, and CanStart refuses it.
			_isComplete = QuestProgressDictionary.Instance.IsQuestComplete(message.questId);
			// Every task of a quest has the same kind, taken from the quest's customType and not
			// from each task message.
			var taskType = (QuestTaskType)message.customType;
			if (message.tasks != null)
			{
				foreach (var taskMessage in message.tasks)
				{
					var task = CreateTask(taskType, taskMessage);
					// A task of an unsupported kind gets null from CreateTask, so it is left out
					// after a warning.
					if (task != null)
					{
						_tasks.Add(task);
					}
				}
			}
		}

		private IQuestTask CreateTask(QuestTaskType type, QuestTaskMessage message)
		{
			switch (type)
			{
				// The first nine kinds all use LevelQuestTask and differ only in the event type it
				// listens for. The remaining kinds have their own task classes.
				case QuestTaskType.QuestTaskDestroyTiles: return new LevelQuestTask<DestroyTilesEvent>(message, this, type);
				case QuestTaskType.QuestTaskDestroyTilesAndWin: return new LevelQuestTask<DestroyTilesAndWinEvent>(message, this, type);
				case QuestTaskType.QuestTaskDestroyTilesSingleMove: return new LevelQuestTask<DestroyTilesSingleMoveEvent>(message, this, type);
				case QuestTaskType.QuestTaskCompletePuzzleLevelWithRating: return new LevelQuestTask<CompletePuzzleLevelEvent>(message, this, type);
				case QuestTaskType.QuestTaskPlayAnyLevel: return new LevelQuestTask<FinishPuzzleLevelEvent>(message, this, type);
				case QuestTaskType.QuestTaskCollectBabies: return new LevelQuestTask<CollectBabiesEvent>(message, this, type);
				case QuestTaskType.QuestTaskHaveStarsOnWorld: return new LevelQuestTask<HaveStarsOnWorldEvent>(message, this, type);
				case QuestTaskType.QuestTaskInstallBinary: return new LevelQuestTask<InstallBinaryEvent>(message, this, type);
				case QuestTaskType.QuestTaskLevelUpBinary: return new LevelQuestTask<LevelUpBinaryEvent>(message, this, type);
				case QuestTaskType.QuestTaskGiftSend: return new GiftSendQuestTask(message, this);
				case QuestTaskType.QuestTaskGiftReceive: return new GiftReceiveQuestTask(message, this);
				case QuestTaskType.QuestTaskHaveExp: return new HaveExpQuestTask(message, this);
				case QuestTaskType.QuestTaskItemHaveOnce: return new HaveItemOnceQuestTask(message, this);
				case QuestTaskType.QuestTaskSpendCoinsOnItem: return new SpendCoinsOnItemQuestTask(message, this);
				case QuestTaskType.QuestTaskUserFBConnect: return new UserFBConnectQuestTask(message, this);
				default:
					// _message is assigned before the task loop in the constructor, so this
					// warning can name the quest.
					UnityEngine.Debug.LogWarning("Quest " + _message.questId + ": no task of type " + type);
					return null;
			}
		}

		private bool HasFlag(int flag)
		{
			// For example, flags 37 (1 + 4 + 32) sets Guided, AutoStart and Hidden.
			return (_message.flags & flag) != 0;
		}

		public int Id { get { return _message.questId; } }
		public string Title { get { return _message.title; } }
		public int FavorPoints { get { return _message.rewardFavorPoints; } }
		public int ItemId { get { return _message.rewardItemId; } }
		public string AchievementId { get { return _message.achievementId; } }
		public string ChainName { get { return _message.chainName; } }
		public int DisplayOrderFlag { get { return _message.displayPriority; } }
		public bool IsGuided { get { return HasFlag(kFlagGuided); } }
		public bool IsTutorial { get { return HasFlag(kFlagTutorial); } }
		public bool IsAutoStart { get { return HasFlag(kFlagAutoStart); } }
		public bool IsRecurring { get { return HasFlag(kFlagRecurring); } }
		public bool IsFeatured { get { return HasFlag(kFlagFeatured); } }
		public bool IsVisible { get { return !HasFlag(kFlagHidden); } }
		/// <summary>
		/// The constructor sets this to true, and this class never clears it.
		/// </summary>
		public bool IsNew { get; set; }
		public bool IsComplete { get { return _isComplete; } }
		public bool IsStarted { get { return _started; } }
		/// <summary>
		/// Stays 0 until Start or Touch stamps the current time.
		/// </summary>
		public long LastTouchedTime { get; private set; }
		public List<IQuestTask> Tasks { get { return _tasks; } }
		public bool HasExpiredView { get { return _message.expirationView != null; } }
		public bool IsTimeDependent { get { return _message.expirationTime > 0; } }
		/// <summary>
		/// A quest whose expiration time is 0 or less never expires.
		/// </summary>
		public bool IsExpired { get { return IsTimeDependent && TimeUtils.Now >= _message.expirationTime; } }

		public bool IsCrossPromoQuest
		{
			get { return _tasks.Exists(task => task.IsCrossPromoQuestTask); }
		}

		public bool HasMultipleParents
		{
			get { return ParentCount > 1; }
		}

		private int ParentCount
		{
			// Counts both "and" and "or" parents. For example, two and-parents plus one or-parent
			// gives 3, so HasMultipleParents is true.
			get { return (_message.parentIds != null ? _message.parentIds.Length : 0) + (_message.orParentIds != null ? _message.orParentIds.Length : 0); }
		}

		public List<IReward> Rewards
		{
			get
			{
				// Rewards are added in a fixed order and only for positive amounts, so a message
				// value of zero or less adds no reward.
				if (_rewards == null)
				{
					_rewards = new List<IReward>();
					if (_message.rewardFavorPoints > 0)
					{
						_rewards.Add(new FavorReward(_message.rewardFavorPoints));
					}
					if (_message.rewardCash > 0)
					{
						_rewards.Add(new CashReward(_message.rewardCash));
					}
					if (_message.rewardExperience > 0)
					{
						_rewards.Add(new ExperienceReward(_message.rewardExperience));
					}
					if (_message.rewardFood > 0)
					{
						_rewards.Add(new FoodReward(_message.rewardFood));
					}
					if (_message.rewardStars > 0)
					{
						_rewards.Add(new StarsReward(_message.rewardStars));
					}
					if (_message.rewardEnergy > 0)
					{
						_rewards.Add(new EnergyReward(_message.rewardEnergy));
					}
					if (_message.rewardItemId > 0)
					{
						_rewards.Add(new Belsavel.Game.Rewards.BabyReward(_message.rewardItemId));
					}
					if (_message.rewardUnlockItemId > 0)
					{
						_rewards.Add(new UnlockItemReward(_message.rewardUnlockItemId));
					}
					if (_message.rewardUnlockCraftId > 0)
					{
						_rewards.Add(new UnlockCraftReward(_message.rewardUnlockCraftId));
					}
					if (_message.rewardUnlockExpansionId > 0)
					{
						_rewards.Add(new UnlockExpansionReward(_message.rewardUnlockExpansionId));
					}
				}
				return _rewards;
			}
		}

		public QuestMessage GetData()
		{
			return _message;
		}

		public bool IsMyParent(int parentQuestId)
		{
			return (_message.parentIds != null && System.Array.IndexOf(_message.parentIds, parentQuestId) >= 0)
				|| (_message.orParentIds != null && System.Array.IndexOf(_message.orParentIds, parentQuestId) >= 0);
		}

		/// <summary>
		/// Every "and" parent complete, and at least one "or" parent when there are any.
		/// </summary>
		private bool ParentsComplete()
		{
			var progress = QuestProgressDictionary.Instance;
			if (_message.parentIds != null)
			{
				foreach (var parentId in _message.parentIds)
				{
					if (!progress.IsQuestComplete(parentId))
					{
						return false;
					}
				}
			}
			// Or-parents count only when there are some; an empty array is treated like no
			// or-parents. For example, if and-parents {1, 2} are complete and only or-parent 4 of
			// {3, 4} is complete, the check passes.
			if (_message.orParentIds != null && _message.orParentIds.Length > 0)
			{
				foreach (var parentId in _message.orParentIds)
				{
					if (progress.IsQuestComplete(parentId))
					{
						return true;
					}
				}
				return false;
			}
			// A quest with no parents of either kind passes this check.
			return true;
		}

		public bool CanStart()
		{
			// A quest that is started or complete can't start again, and this check keeps Start
			// from running twice.
			if (_started || _isComplete || IsExpired || !ParentsComplete())
			{
				return false;
			}
			// A release time of 0 or less means the quest is released at once.
			if (_message.releaseTime > 0 && TimeUtils.Now < _message.releaseTime)
			{
				return false;
			}
			// Without user info the level counts as 0, so only quests whose minLevel is 0 or less
			// can start.
			int level = UserInfo.IsAvailable() ? UserInfo.Instance.Level : 0;
			// A maxLevel of 0 or less means there is no upper bound. For example, min 5 and max 10
			// accepts levels 5 through 10.
			return level >= _message.minLevel && (_message.maxLevel <= 0 || level <= _message.maxLevel);
		}

		public void Start()
		{
			if (!CanStart())
			{
				return;
			}
			// Read before the tasks sync, so the start change event and the "started" row are sent
			// only when no progress has been saved for the quest yet.
			bool firstStart = !QuestProgressDictionary.Instance.HasProgressForQuest(Id);
			// Must be true before the CompleteIfPossible call below, because CanComplete refuses a
			// quest that isn't started.
			_started = true;
			foreach (var task in _tasks)
			{
				// Progress is synced before each task starts, so every task begins from its saved
				// count.
				task.SyncProgress();
				task.Start();
			}
			if (firstStart)
			{
				Singleton<ChangeEventController>.Instance.AddChangeEvent(new StartQuestChangeEventMessage(Id));
				Track(null, "started", 0);
			}
			Touch();
			// If the tasks are already complete from saved progress, the quest finishes right
			// here.
			CompleteIfPossible();
		}

		public void Stop()
		{
			foreach (var task in _tasks)
			{
				task.Stop();
			}
			_started = false;
		}

		/// <summary>
		/// A row for the quests tracker: what happened to the quest, and in which view at which
		/// position when it was shown.
		/// </summary>
		public void Track(string viewName, string action, int position)
		{
			// If the logger returns no track data for the quests category, nothing is sent.
			var trackData = S8Logger.Instance.GetTrackDataWithCategory<QuestTrackData>(QuestTracker.CAT_QUESTS);
			if (trackData == null)
			{
				return;
			}
			trackData.Channel = "quest";
			trackData.ViewName = viewName;
			trackData.Action = action;
			trackData.Status = "success";
			trackData.QuestId = Id;
			trackData.QuestPosition = position;
			trackData.QuestsInLogCount = QuestManager.Instance.GetActiveQuests().Count;
			trackData.Send();
		}

		public void Touch()
		{
			LastTouchedTime = TimeUtils.Now;
		}

		public bool CanComplete()
		{
			// A quest with no tasks never completes, even though the loop below would pass with
			// nothing to check.
			if (_isComplete || !_started || _tasks.Count == 0)
			{
				return false;
			}
			foreach (var task in _tasks)
			{
				if (!task.IsComplete())
				{
					return false;
				}
			}
			return true;
		}

		public void CompleteIfPossible()
		{
			if (CanComplete())
			{
				OnQuestCompleted();
			}
		}

		public void OnQuestCompleted()
		{
			// This guard keeps a second call from applying the rewards again.
			if (_isComplete)
			{
				return;
			}
			// The flag is set before any other step, so a call that re-enters while rewards are
			// applied returns early.
			_isComplete = true;
			QuestProgressDictionary.Instance.MarkQuestComplete(Id);
			foreach (var reward in Rewards)
			{
				reward.Apply();
			}
			Singleton<ChangeEventController>.Instance.AddChangeEvent(new QuestCompleteChangeEventMessage(Id));
			Track(null, "completed", 0);
			// Stop also clears _started, so CanStart stays false through _isComplete alone.
			Stop();
			// QuestManager is told last, once the quest is fully complete and its tasks are
			// stopped.
			QuestManager.Instance.QuestCompleted(this);
		}

		public IQuestTask GetTaskWithIndex(int taskIndex)
		{
			// Matches on each task's TaskIndex, not its position in the list. Returns null when no
			// task has that index.
			return _tasks.Find(task => task.TaskIndex == taskIndex);
		}

		public List<IQuestTask> GetTasksWithType(QuestTaskType type)
		{
			return _tasks.FindAll(task => task.GetTaskType() == type);
		}

		public long GetTimeRemaining()
		{
			if (!IsTimeDependent)
			{
				return 0;
			}
			// For example, an expiry of 1000 with the current time at 950 gives 50. After the
			// expiry the result is 0, never negative.
			long left = _message.expirationTime - TimeUtils.Now;
			return left > 0 ? left : 0;
		}
	}

	/// <summary>
	/// A task counted from a game event (tiles destroyed, levels finished, babies collected, ...):
	/// each event matching the task's criteria adds one. Progress goes to the server on completion.
	/// </summary>
	internal class LevelQuestTask<T> : TilesQuestTask<T>
	{
		/// <summary>
		/// The task kind is passed in from the quest, so this one class serves every kind that is
		/// counted from events.
		/// </summary>
		public LevelQuestTask(QuestTaskMessage message, IQuest quest, QuestTaskType taskType)
			: base(message, quest, taskType, SendQTChangeEventMode.SendOnCompletion)
		{
		}
	}
}
