using UnityEngine;

namespace Belsavel.Core
{
/**
 * @file
 * @brief Definition of a generic criteria.
 */
public interface ICriterion<T>
{
    /**
     * @brief Returns true if the criterion is fulfilled
     */
    bool IsCriterionMet (T entity);
}
}
