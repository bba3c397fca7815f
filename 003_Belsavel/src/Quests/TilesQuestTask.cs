/*
 * Base for tile quest tasks that turns the task message's criteria into matchers. For each
 * criterion, a category above 0 and a non-empty name each add a KeyValueMatcher. A non-empty
 * exactTarget adds a MinRatingMatcher holding the parsed integer.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using System.Collections;
using Belsavel.Events;
using Belsavel.Quests;

namespace Belsavel.Quests
{
	// For detect single tile activation/replenish
	public abstract class TilesQuestTask<T> : QuestTaskBase<T>
	{
	    public TilesQuestTask(QuestTaskMessage message, IQuest quest, QuestTaskType taskType, SendQTChangeEventMode sendCEMode) : 
			base(message, quest, taskType , sendCEMode)
		{
		}
	
		protected override void SetupCriteria()
		{
			// A fresh list on each call, so running setup again rebuilds the matchers instead of
			// appending.
			_criteria = new System.Collections.Generic.List<IRequirementMatcher>();
			IEnumerator enumerator = _taskMessage.criteria.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var criteria = enumerator.Current as QuestCriterionMessage;
			
				if (criteria.category > 0)
				{
					var keyValueMatcher = new KeyValueMatcher();
					// Example: a criterion with category 3, an empty name and exactTarget "5"
					// yields a category KeyValueMatcher for 3 and a MinRatingMatcher for 5.
					keyValueMatcher.SetValueToCompare("QuestCriterionMessage.category", criteria.category);
					_criteria.Add(keyValueMatcher);
				}
			
				if (!string.IsNullOrEmpty(criteria.name))
				{
					var keyValueMatcher = new KeyValueMatcher();
					keyValueMatcher.SetValueToCompare("QuestCriterionMessage.name", criteria.name);
					_criteria.Add(keyValueMatcher);
				}
				
				if (!String.IsNullOrEmpty(criteria.exactTarget))
				{
					var minRatingMatcher = new MinRatingMatcher();
					// exactTarget must be an integer string, or int.Parse throws FormatException.
					minRatingMatcher.SetValueToCompare("QuestCriterionMessage.exact", int.Parse(criteria.exactTarget));
					_criteria.Add(minRatingMatcher);
				}
			}
		}
	}
}
