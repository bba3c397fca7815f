/*
 * Passes when the current user has unlocked the item, matched by the string form of the item id.
 */
using Belsavel.Core;

namespace Belsavel.Core
{
    public class CriterionItemIsUnlocked<T> : ICriterion<T> where T : IItemIdInfo
    {
        public CriterionItemIsUnlocked()
        {
        }

        public bool IsCriterionMet(T itemIdInfo)
        {
            return UserInfo.Instance.HasUnlockedItem(itemIdInfo.ItemId.ToString());
        }
    }
}
