using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// The "QuestProgress" game context model: per quest, the progress of each task, the skipped
	/// tasks, and whether the quest is complete. The server's map message carries no entries, so
	/// the progress made on this device is what is kept here.
	/// </summary>
	public class QuestProgressDictionary : GameContextModel<SharedQuestProgressMapMessage>
	{
		private static QuestProgressDictionary _instance;

		private readonly Dictionary<int, QuestProgressMessage> _progress = new Dictionary<int, QuestProgressMessage>();
		private readonly HashSet<int> _completed = new HashSet<int>();

		public static QuestProgressDictionary Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new QuestProgressDictionary();
				}
				return _instance;
			}
		}

		protected override void HandleOnDispose()
		{
			_instance = null;
			base.HandleOnDispose();
		}

		public bool HasProgressForQuest(int questId)
		{
			return _progress.ContainsKey(questId);
		}

		public QuestProgressMessage GetProgressForQuest(int questId)
		{
			QuestProgressMessage progress;
			if (!_progress.TryGetValue(questId, out progress))
			{
				progress = new QuestProgressMessage { questId = questId, progress = new List<double>(), skippedTaskIds = new List<int>() };
				_progress[questId] = progress;
			}
			return progress;
		}

		public void SkipQuestTask(IQuestTask task)
		{
			var progress = GetProgressForQuest(task.QuestId);
			if (progress.skippedTaskIds == null)
			{
				progress.skippedTaskIds = new List<int>();
			}
			if (!progress.skippedTaskIds.Contains(task.TaskIndex))
			{
				progress.skippedTaskIds.Add(task.TaskIndex);
			}
		}

		public bool IsQuestComplete(int questId)
		{
			return _completed.Contains(questId);
		}

		public void MarkQuestComplete(int questId)
		{
			_completed.Add(questId);
		}
	}
}
