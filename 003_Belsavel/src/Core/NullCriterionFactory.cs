/*
 * Ignores the message and returns one shared NullCriterion per type argument, so every criterion
 * it makes always fails.
 */
namespace Belsavel.Core
{
    public class NullCriterionFactory<T> : ICriterionFactory<T>
    {
        public NullCriterionFactory()
        {
        }

        static NullCriterion<T> _nullCriterion = new NullCriterion<T>();

        public ICriterion<T> MakeCriterion(CriterionMessage criterionMessage)
        {
            return NullCriterionFactory<T>._nullCriterion;
        }
    }
}
