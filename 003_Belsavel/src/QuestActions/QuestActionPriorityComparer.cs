using System.Collections.Generic;

namespace Belsavel.QuestActions
{
	/// <summary>
	/// Orders QuestActionPriority values ascending by their own &lt; and &gt; operators, returning
	/// 0 when neither holds.
	/// </summary>
	[System.Serializable]
	class QuestActionPriorityComparer : Comparer<QuestActionPriority>
	{
		public override int Compare(QuestActionPriority lhs, QuestActionPriority rhs)
		{
			if (lhs < rhs)
			{
				return -1;
			}
			else if (lhs > rhs)
			{
				return 1;
			}
			return 0;
		}
	}
}
