namespace Belsavel.Core
{
/**
 * @brief Interface for a matchable that is identified by an item id.
 */
public interface IItemMatchable : IMatchable
{
    /// <summary>
    /// The item id that requirements match against.
    /// </summary>
    int ItemId { get; }
}
}
