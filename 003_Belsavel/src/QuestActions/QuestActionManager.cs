using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Belsavel.QuestActions
{
    /// <summary>
    /// Runs action strings such as "COMMAND:arg1:arg2" from notices and buttons. The first part
    /// names the command; every IQuestAction in the game is found once, and actions for the
    /// command are tried game-specific first until one performs it.
    /// </summary>
    public class QuestActionManager : Singleton<QuestActionManager>
    {
        private List<IQuestAction> _actions;

        public void PerformAction(string action)
        {
            if (string.IsNullOrEmpty(action))
            {
                return;
            }

            string[] components = action.Split(':');
            var candidates = Actions.Where(a => string.Equals(a.GetCommand(), components[0], StringComparison.OrdinalIgnoreCase))
                .OrderBy(a => a.GetPriority(), new QuestActionPriorityComparer());
            foreach (var candidate in candidates)
            {
                if (candidate.Perform(components))
                {
                    return;
                }
            }
            Debug.LogWarning("No quest action performed: " + action);
        }

        private List<IQuestAction> Actions
        {
            get
            {
                if (_actions == null)
                {
                    _actions = typeof(IQuestAction).Assembly.GetTypes()
                        .Where(t => typeof(IQuestAction).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface
                            && !typeof(Component).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                        .Select(t => (IQuestAction)Activator.CreateInstance(t))
                        .ToList();
                }
                return _actions;
            }
        }
    }
}
