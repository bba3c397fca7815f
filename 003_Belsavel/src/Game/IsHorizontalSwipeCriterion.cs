/*
 * Swipe criterion that is met exactly when the swipe data reports the swipe as horizontal, with no
 * other checks.
 */
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
    public class IsHorizontalSwipeCriterion : ICriterion<SwipeData>
    {
        public IsHorizontalSwipeCriterion()
        {
        }

        public bool IsCriterionMet(SwipeData swipeData)
        {
            return swipeData.IsHorizontal;
        }
    }
}
