/*
 * Passes when the current user's level is at least the MinLevel; equal counts, so level 5 meets
 * MinLevel 5.
 */
using Belsavel.Core;

namespace Belsavel.Core
{
    public class CriterionUserMeetsMinLevel<T> : ICriterion<T> where T : ILevelRangeInfo
    {
        public CriterionUserMeetsMinLevel()
        {
        }

        public bool IsCriterionMet(T levelRangeInfo)
        {
            if(UserInfo.Instance.Level < levelRangeInfo.MinLevel)
            {
                return false;
            }

            return true;
        }
    }
}
