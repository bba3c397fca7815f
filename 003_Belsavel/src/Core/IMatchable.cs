namespace Belsavel.Core
{
    /// <summary>
    /// Marks an event that requirement matchers can test (see IItemMatchable and
    /// IKeyValueMatchableHolder for what they read).
    /// </summary>
    public interface IMatchable
    {
    }
}
