/*
 * Builds a typed ICriterion from a CriterionMessage.
 */
namespace Belsavel.Core
{
    public interface ICriterionFactory<T>
    {
        ICriterion<T> MakeCriterion(CriterionMessage criterionMessage);
    }
}
