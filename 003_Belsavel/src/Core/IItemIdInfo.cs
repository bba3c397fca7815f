namespace Belsavel.Core
{
    /// <summary>
    /// Interface for any class needs to have a per instance (mini) itemID
    /// </summary>
    public interface IItemIdInfo
    {
        int ItemId { get; }
    }
}
