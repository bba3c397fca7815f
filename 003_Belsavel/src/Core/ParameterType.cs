/*
 * Kinds of parameter value: int, float, bool and trigger.
 */
namespace Belsavel.Core
{
public enum ParameterType
{
    Int,
    Float,
    Bool,
    Trigger
}
}
