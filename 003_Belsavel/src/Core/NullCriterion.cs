/*
 * A criterion that is never met, whatever entity it is given.
 */
namespace Belsavel.Core
{
    public class NullCriterion<T> : ICriterion<T>
    {
        public NullCriterion()
        {
        }

        public bool IsCriterionMet(T entity)
        {
            return false;
        }
    }
}
