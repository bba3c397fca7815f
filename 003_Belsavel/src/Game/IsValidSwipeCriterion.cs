/*
 * Swipe criterion that is met whenever the swipe data flags the swipe as valid, adding no checks
 * of its own.
 */
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
    public class IsValidSwipeCriterion : ICriterion<SwipeData>
    {
        public IsValidSwipeCriterion()
        {
        }

        public bool IsCriterionMet(SwipeData swipeData)
        {
            return swipeData.IsValid;
        }
    }
}
