/*
 * Exposes the quest map keyed by int and an event for its reset.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Quests
{
    public interface IQuestManager
    {
        event Action QuestMapReset;
        Dictionary<int, IQuest> QuestMap { get; }
    }
}
