/*
 * Passes when the current user's level lies between MinLevel and MaxLevel, both inclusive.
 */
using Belsavel.Core;

namespace Belsavel.Loot
{
    public class CriterionUserInLevelRange<T> : ICriterion<T> where T : ILevelRangeInfo
    {
        public CriterionUserInLevelRange()
        {
        }

        public bool IsCriterionMet(T levelRangeInfo)
        {
            if(UserInfo.Instance.Level < levelRangeInfo.MinLevel)
            {
                return false;
            }

            // A MaxLevel of zero or less means there is no upper bound. For example, the range
            // 5–10 passes level 10 and fails level 11, while MaxLevel 0 passes level 50.
            if(levelRangeInfo.MaxLevel > 0 && UserInfo.Instance.Level > levelRangeInfo.MaxLevel)
            {
                return false;
            }

            return true;
        }
    }
}
