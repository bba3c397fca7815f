using System;
using System.Linq;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Quests
{
    /// <summary>
    /// Extension methods for the craft quests.
    /// </summary>
    public static class ICraftQuestTaskExtensions
    {
        /// <summary>
        /// Whether the craft quest is for the given craft id.
        /// </summary>
        /// <param name="questTask">The Task.</param>
        /// <param name="craftId">The craft id.</param>
        /// <returns></returns>
        public static bool RequiresCraftId(this ICraftQuestTask questTask, int craftId)
        {
            // A craft id is treated as an item id, so this gives the same answer as
            // RequiresItemId.
            return questTask.RequiresItemId(craftId);
        }

        /// <summary>
        /// If the quest task is requires the given item id.
        /// </summary>
        /// <param name="questTask"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public static bool RequiresItemId(this ICraftQuestTask questTask, int itemId)
        {
            // A task with a null or empty criteria list never requires anything, so it returns
            // false for every id.
            if(questTask.Criteria == null || questTask.Criteria.Count <= 0)
            {
                return false;
            }

            // Criteria see only an IItemMatchable that carries the item number, so a criterion can
            // match on the id alone without a real item instance.
            var matchable = new TestItemMatchable(itemId);
            foreach(var criterion in questTask.Criteria)
            {
                // One matching criterion is enough; the rest are not checked.
                if(criterion.Matches(matchable)) return true;
            }

            return false;
        }

        /// <summary>
        /// A way to test whether a quest is a craft quest without knowing
        /// about its internal setup.
        /// </summary>
        private class TestItemMatchable : IItemMatchable
        {
            public TestItemMatchable(int itemId)
            {
                ItemId = itemId;
            }
            public int ItemId { get; set; }
        }
    }
}
