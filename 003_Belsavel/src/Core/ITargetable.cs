/*
 * Holds a settable source and target of the same type T.
 */
namespace Belsavel.Core
{
    public interface ITargetable<T>
    {
        T Source { get; set; }

        T Target { get; set; }
    }
}
