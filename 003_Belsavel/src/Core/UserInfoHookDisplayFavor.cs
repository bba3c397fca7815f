/*
 * Adds the current favor offset from UserInfoDisplayAdjustmentValues to the base value and ignores
 * the target.
 */
#region

#endregion

namespace Belsavel.Core
{
    public class UserInfoHookDisplayFavor : IHook<UserInfo, int>
    {
        public int GetValue(UserInfo target, int baseValue)
        {
            return baseValue + UserInfoDisplayAdjustmentValues.Instance.AdjustmentValueForFavor;
        }
    }
}
