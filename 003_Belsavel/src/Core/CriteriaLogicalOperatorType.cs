/*
 * Logical operator, AND or OR, for combining several criteria.
 */
namespace Belsavel.Core
{
public enum CriteriaLogicalOperatorType
{
    AND,
    OR,
}
}
