using System.Collections.Generic;
using Belsavel.Quests;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The quests the player sees: started, visible and not yet complete, in display order. The
	/// quest manager rebuilds it whenever quests start or complete.
	/// </summary>
	public class VisibleQuestList
	{
		private readonly List<IQuest> _questList = new List<IQuest>();

		public static VisibleQuestList Instance
		{
			get { return Singleton<VisibleQuestList>.Instance; }
		}

		public List<IQuest> QuestList
		{
			get { return _questList; }
		}

		public void SortCurrentQuestList()
		{
			_questList.Clear();
			foreach (var quest in QuestManager.Instance.GetActiveQuests().Values)
			{
				if (quest.IsVisible)
				{
					_questList.Add(quest);
				}
			}
			_questList.Sort(QuestInterfaceComparer.QuestInterfaceCompare);
		}
	}
}
