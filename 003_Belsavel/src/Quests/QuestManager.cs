using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Tasks;

namespace Belsavel.Quests
{
	/// <summary>
	/// Holds every quest by id, starts those that can start whenever the quest map is rebuilt or a
	/// quest completes, and tells listeners of started and completed quests and of task progress.
	/// As the tasks' delegate it sends a task's progress to the server when the task asks for it.
	/// </summary>
	public class QuestManager : IQuestManager, ITaskDelegate
	{
		public delegate void QuestDelegate(IQuest quest);
		public delegate void QuestTaskDelegate(IQuestTask task);

		public static event QuestDelegate OnQuestStarted;
		public static event QuestDelegate OnQuestComplete;
		public static event QuestTaskDelegate OnQuestTaskProgress;

		public event Action QuestMapReset;

		private readonly Dictionary<int, IQuest> _questMap = new Dictionary<int, IQuest>();
		private readonly HashSet<IQuestTask> _runningTasks = new HashSet<IQuestTask>();
		private HashSet<int> _activeBeforeUpdate = new HashSet<int>();

		public static QuestManager Instance
		{
			get { return Singleton<QuestManager>.Instance; }
		}

		public Dictionary<int, IQuest> QuestMap
		{
			get { return _questMap; }
		}

		public IQuest LoadQuestById(int questId)
		{
			IQuest quest;
			return _questMap.TryGetValue(questId, out quest) ? quest : null;
		}

		/// <summary>
		/// Quests started and not complete, by id.
		/// </summary>
		public Dictionary<int, IQuest> GetActiveQuests()
		{
			var active = new Dictionary<int, IQuest>();
			foreach (var pair in _questMap)
			{
				var quest = pair.Value as Quest;
				if (quest != null && quest.IsStarted && !quest.IsComplete)
				{
					active[pair.Key] = quest;
				}
			}
			return active;
		}

		public void PreQuestMapUpdate()
		{
			_activeBeforeUpdate = new HashSet<int>(GetActiveQuests().Keys);
			foreach (var quest in _questMap.Values)
			{
				quest.Stop();
			}
			_questMap.Clear();
			_runningTasks.Clear();
		}

		public void AddQuestToMap(Quest quest)
		{
			_questMap[quest.Id] = quest;
		}

		public void PostQuestMapUpdate()
		{
			if (QuestMapReset != null)
			{
				QuestMapReset();
			}
			StartQuestsThatCanStart();
			Singleton<Belsavel.Core.GameContext.VisibleQuestList>.Instance.SortCurrentQuestList();
		}

		private void StartQuestsThatCanStart()
		{
			foreach (var quest in new List<IQuest>(_questMap.Values))
			{
				if (!quest.CanStart())
				{
					continue;
				}
				quest.Start();
				if (!_activeBeforeUpdate.Contains(quest.Id) && OnQuestStarted != null)
				{
					OnQuestStarted(quest);
				}
			}
			_activeBeforeUpdate.Clear();
		}

		/// <summary>
		/// Called by a quest once it is complete; quests waiting on it may start now.
		/// </summary>
		public void QuestCompleted(IQuest quest)
		{
			if (OnQuestComplete != null)
			{
				OnQuestComplete(quest);
			}
			StartQuestsThatCanStart();
			Singleton<Belsavel.Core.GameContext.VisibleQuestList>.Instance.SortCurrentQuestList();
		}

		public void QuestTaskStarted(IQuestTask task)
		{
			_runningTasks.Add(task);
		}

		public void QuestTaskStopped(IQuestTask task)
		{
			_runningTasks.Remove(task);
		}

		public void OnTaskProgressUpdate(ITask task)
		{
			var questTask = task as IQuestTask;
			if (questTask == null)
			{
				return;
			}
			if (questTask.ShouldSendChangeEventOnProgress())
			{
				Singleton<ChangeEventController>.Instance.AddChangeEvent(new QuestTaskChangeEventMessage(questTask.QuestId, questTask.GetProgress(), questTask.TaskIndex, (int)questTask.GetTaskType()));
			}
			if (OnQuestTaskProgress != null)
			{
				OnQuestTaskProgress(questTask);
			}
		}

		public void OnTaskComplete(ITask task)
		{
		}
	}
}
