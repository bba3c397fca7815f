using System;
using System.Collections.Generic;

namespace Belsavel.UI
{
    /// <summary>
    /// Presentation order by the class that presents a view: lower numbers are presented first.
    /// Classes not listed (and null) share the default, so they keep their push order.
    /// </summary>
    public static class ViewTypePriority
    {
        public const int DefaultPriority = 100;

        private static readonly Dictionary<string, int> _priorities = new Dictionary<string, int>
        {
            { "PreGameLoginScreenView", 0 },
            { "LoadingFullScreenViewController", 0 },
            { "ProcessingViewController", 10 },
            { "MessageViewController", 20 },
            { "AppMessageViewController", 20 },
            { "PuzzleViewController", 30 },
            { "LevelStartViewController", 40 },
            { "LevelCompletionViewController", 40 },
            { "TutorialViewAction", 50 },
        };

        public static int GetPriority(Type viewType)
        {
            int priority;
            if (viewType != null && _priorities.TryGetValue(viewType.Name, out priority))
            {
                return priority;
            }
            return DefaultPriority;
        }
    }
}
